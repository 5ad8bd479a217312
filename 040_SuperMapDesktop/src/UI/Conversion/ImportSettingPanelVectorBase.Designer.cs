using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop.UI.Conversion
{
    partial class ImportSettingPanelVectorBase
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ComboBoxItem comboBoxItem1 = new ComboBoxItem();
            ComboBoxItem comboBoxItem2 = new ComboBoxItem();
            ComboBoxItem comboBoxItem3 = new ComboBoxItem();
            ComboBoxItem comboBoxItem4 = new ComboBoxItem();
            ComboBoxItem comboBoxItem5 = new ComboBoxItem();
            ComboBoxItem comboBoxItem6 = new ComboBoxItem();
            ComboBoxItem comboBoxItem7 = new ComboBoxItem();
            ComboBoxItem comboBoxItem8 = new ComboBoxItem();
            ComboBoxItem comboBoxItem9 = new ComboBoxItem();
            ComboBoxItem comboBoxItem10 = new ComboBoxItem();
            ComboBoxItem comboBoxItem11 = new ComboBoxItem();
            ComboBoxItem comboBoxItem12 = new ComboBoxItem();
            ComboBoxItem comboBoxItem13 = new ComboBoxItem();
            ComboBoxItem comboBoxItem14 = new ComboBoxItem();
            ComboBoxItem comboBoxItem15 = new ComboBoxItem();
            ComboBoxItem comboBoxItem16 = new ComboBoxItem();
            ComboBoxItem comboBoxItem17 = new ComboBoxItem();
            ComboBoxItem comboBoxItem18 = new ComboBoxItem();
            ComboBoxItem comboBoxItem19 = new ComboBoxItem();
            ComboBoxItem comboBoxItem20 = new ComboBoxItem();
            ComboBoxItem comboBoxItem21 = new ComboBoxItem();
            ComboBoxItem comboBoxItem22 = new ComboBoxItem();
            ComboBoxItem comboBoxItem23 = new ComboBoxItem();
            ComboBoxItem comboBoxItem24 = new ComboBoxItem();
            ComboBoxItem comboBoxItem25 = new ComboBoxItem();
            ComboBoxItem comboBoxItem26 = new ComboBoxItem();
            ComboBoxItem comboBoxItem27 = new ComboBoxItem();
            ComboBoxItem comboBoxItem28 = new ComboBoxItem();
            ComboBoxItem comboBoxItem29 = new ComboBoxItem();
            ComboBoxItem comboBoxItem30 = new ComboBoxItem();
            this.m_groupBoxTargetDatasetInfo = new UIGroupBox();
            this.m_uiCheckBoxCreateSpatialIndex = new UICheckBox();
            this.m_uiCheckBoxCreateFieldIndex = new UICheckBox();
            this.m_uiLabelDatasetName = new UILabel();
            this.m_uiTextBoxDatasetName = new UITextBox();
            this.m_uiComboBoxImportAsCAD = new ComboBoxDatasetType();
            this.m_uiLabelDatasource = new UILabel();
            this.m_uiLabelDatasetType = new UILabel();
            this.m_uiComboBoxDatasource = new ComboBoxDatasource();
            this.m_labelEncodeType = new UILabel();
            this.m_comboBoxEncodeType = new ComboBoxEncode();
            this.m_importSettingPanelHeader = new ImportSettingPanelHeader();
            this.m_uiLabelConversionMode = new UILabel();
            this.m_uiComboBoxImportMode = new ComboBoxImportMode();
            this.m_uiGroupBoxConversionParams = new UIGroupBox();
            this.m_uiGroupBoxSourceFile = new UIGroupBox();
            this.m_uiTextBoxSourceFile = new UITextBox();
            this.m_uiButtonProperty = new UIButton();
            this.m_uiLabelFilePath = new UILabel();
            this.m_uiLabelSourceCharset = new UILabel();
            this.m_comboBoxCharsetSource = new ComboBoxCharset();
            this.m_uiTextBoxSourceFile1 = new UITextBox();
            this.m_uiButtonProperty1 = new UIButton();
            this.m_uiLabelFilePath1 = new UILabel();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiCheckBoxCreateSpatialIndex);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiCheckBoxCreateFieldIndex);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiLabelDatasetName);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiTextBoxDatasetName);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiComboBoxImportAsCAD);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiLabelDatasource);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiLabelDatasetType);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiComboBoxDatasource);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_labelEncodeType);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_comboBoxEncodeType);
            this.m_groupBoxTargetDatasetInfo.Location = new System.Drawing.Point(3, 34);
            this.m_groupBoxTargetDatasetInfo.Name = "m_groupBoxTargetDatasetInfo";
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 94);
            this.m_groupBoxTargetDatasetInfo.TabIndex = 1;
            this.m_groupBoxTargetDatasetInfo.TabStop = false;
            this.m_groupBoxTargetDatasetInfo.Text = "Target Dataset Infomation";
            // 
            // m_uiCheckBoxCreateSpatialIndex
            // 
            this.m_uiCheckBoxCreateSpatialIndex.AutoSize = true;
            this.m_uiCheckBoxCreateSpatialIndex.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxCreateSpatialIndex.Location = new System.Drawing.Point(265, 72);
            this.m_uiCheckBoxCreateSpatialIndex.Name = "m_uiCheckBoxCreateSpatialIndex";
            this.m_uiCheckBoxCreateSpatialIndex.Size = new System.Drawing.Size(132, 16);
            this.m_uiCheckBoxCreateSpatialIndex.TabIndex = 9;
            this.m_uiCheckBoxCreateSpatialIndex.Text = "CreateSpatialIndex";
            this.m_uiCheckBoxCreateSpatialIndex.UseVisualStyleBackColor = true;
            // 
            // m_uiCheckBoxCreateFieldIndex
            // 
            this.m_uiCheckBoxCreateFieldIndex.AutoSize = true;
            this.m_uiCheckBoxCreateFieldIndex.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxCreateFieldIndex.Location = new System.Drawing.Point(8, 72);
            this.m_uiCheckBoxCreateFieldIndex.Name = "m_uiCheckBoxCreateFieldIndex";
            this.m_uiCheckBoxCreateFieldIndex.Size = new System.Drawing.Size(120, 16);
            this.m_uiCheckBoxCreateFieldIndex.TabIndex = 8;
            this.m_uiCheckBoxCreateFieldIndex.Text = "CreateFieldIndex";
            this.m_uiCheckBoxCreateFieldIndex.UseVisualStyleBackColor = true;
            // 
            // m_uiLabelDatasetName
            // 
            this.m_uiLabelDatasetName.AutoSize = true;
            this.m_uiLabelDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDatasetName.Location = new System.Drawing.Point(263, 23);
            this.m_uiLabelDatasetName.Name = "m_uiLabelDatasetName";
            this.m_uiLabelDatasetName.Size = new System.Drawing.Size(77, 12);
            this.m_uiLabelDatasetName.TabIndex = 2;
            this.m_uiLabelDatasetName.Text = "DatasetName:";
            // 
            // m_uiTextBoxDatasetName
            // 
            this.m_uiTextBoxDatasetName.Location = new System.Drawing.Point(397, 20);
            this.m_uiTextBoxDatasetName.Name = "m_uiTextBoxDatasetName";
            this.m_uiTextBoxDatasetName.Size = new System.Drawing.Size(131, 21);
            this.m_uiTextBoxDatasetName.TabIndex = 3;
            // 
            // m_uiComboBoxImportAsCAD
            // 
            this.m_uiComboBoxImportAsCAD.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiComboBoxImportAsCAD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_uiComboBoxImportAsCAD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxImportAsCAD.FormattingEnabled = true;
            this.m_uiComboBoxImportAsCAD.Location = new System.Drawing.Point(397, 46);
            this.m_uiComboBoxImportAsCAD.Name = "m_uiComboBoxImportAsCAD";
            this.m_uiComboBoxImportAsCAD.SelectedDatasetType = DatasetType.Topology;
            this.m_uiComboBoxImportAsCAD.Size = new System.Drawing.Size(131, 22);
            this.m_uiComboBoxImportAsCAD.SupportedDatasetTypes = new DatasetType[0];
            this.m_uiComboBoxImportAsCAD.TabIndex = 7;
            this.m_uiComboBoxImportAsCAD.SelectedIndexChanged += new System.EventHandler(this.m_uiComboBoxImportAsCAD_SelectedIndexChanged);
            // 
            // m_uiLabelDatasource
            // 
            this.m_uiLabelDatasource.AutoSize = true;
            this.m_uiLabelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_uiLabelDatasource.Name = "m_uiLabelDatasource";
            this.m_uiLabelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_uiLabelDatasource.TabIndex = 0;
            this.m_uiLabelDatasource.Text = "Datasource:";
            // 
            // m_uiLabelDatasetType
            // 
            this.m_uiLabelDatasetType.AutoSize = true;
            this.m_uiLabelDatasetType.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDatasetType.Location = new System.Drawing.Point(263, 49);
            this.m_uiLabelDatasetType.Name = "m_uiLabelDatasetType";
            this.m_uiLabelDatasetType.Size = new System.Drawing.Size(125, 12);
            this.m_uiLabelDatasetType.TabIndex = 6;
            this.m_uiLabelDatasetType.Text = "Target Dataset Type:";
            // 
            // m_uiComboBoxDatasource
            // 
            this.m_uiComboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiComboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxDatasource.FormattingEnabled = true;
            this.m_uiComboBoxDatasource.IncludeReadOnly = false;
            this.m_uiComboBoxDatasource.Location = new System.Drawing.Point(118, 20);
            this.m_uiComboBoxDatasource.Name = "m_uiComboBoxDatasource";
            this.m_uiComboBoxDatasource.Size = new System.Drawing.Size(132, 22);
            this.m_uiComboBoxDatasource.TabIndex = 1;
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.AutoSize = true;
            this.m_labelEncodeType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEncodeType.Location = new System.Drawing.Point(6, 49);
            this.m_labelEncodeType.Name = "m_labelEncodeType";
            this.m_labelEncodeType.Size = new System.Drawing.Size(71, 12);
            this.m_labelEncodeType.TabIndex = 4;
            this.m_labelEncodeType.Text = "EncodeType:";
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(118, 46);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.SelectedEncode = EncodeType.None;
            this.m_comboBoxEncodeType.Size = new System.Drawing.Size(132, 20);
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new EncodeType[0];
            this.m_comboBoxEncodeType.TabIndex = 5;
            // 
            // m_importSettingPanelHeader
            // 
            this.m_importSettingPanelHeader.BackColor = System.Drawing.Color.Transparent;
            this.m_importSettingPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_importSettingPanelHeader.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.m_importSettingPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_importSettingPanelHeader.Name = "m_importSettingPanelHeader";
            this.m_importSettingPanelHeader.Size = new System.Drawing.Size(540, 31);
            this.m_importSettingPanelHeader.TabIndex = 0;
            this.m_importSettingPanelHeader.Text = "importSettingPanelHeader1";
            this.m_importSettingPanelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_uiLabelConversionMode
            // 
            this.m_uiLabelConversionMode.AutoSize = true;
            this.m_uiLabelConversionMode.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelConversionMode.Location = new System.Drawing.Point(5, 22);
            this.m_uiLabelConversionMode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_uiLabelConversionMode.Name = "m_uiLabelConversionMode";
            this.m_uiLabelConversionMode.Size = new System.Drawing.Size(101, 12);
            this.m_uiLabelConversionMode.TabIndex = 0;
            this.m_uiLabelConversionMode.Text = "Conversion Mode:";
            // 
            // m_uiComboBoxImportMode
            // 
            this.m_uiComboBoxImportMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_uiComboBoxImportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxImportMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_uiComboBoxImportMode.FormattingEnabled = true;
            this.m_uiComboBoxImportMode.Location = new System.Drawing.Point(118, 19);
            this.m_uiComboBoxImportMode.Margin = new System.Windows.Forms.Padding(2);
            this.m_uiComboBoxImportMode.Name = "m_uiComboBoxImportMode";
            this.m_uiComboBoxImportMode.SelectedImportMode = ImportMode.None;
            this.m_uiComboBoxImportMode.Size = new System.Drawing.Size(132, 20);
            this.m_uiComboBoxImportMode.TabIndex = 1;
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiComboBoxImportMode);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelConversionMode);
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(3, 134);
            this.m_uiGroupBoxConversionParams.Name = "m_uiGroupBoxConversionParams";
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 51);
            this.m_uiGroupBoxConversionParams.TabIndex = 2;
            this.m_uiGroupBoxConversionParams.TabStop = false;
            this.m_uiGroupBoxConversionParams.Text = "Conversion Settings";
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxSourceFile.Controls.Add(this.m_uiTextBoxSourceFile);
            this.m_uiGroupBoxSourceFile.Controls.Add(this.m_uiButtonProperty);
            this.m_uiGroupBoxSourceFile.Controls.Add(this.m_uiLabelFilePath);
            this.m_uiGroupBoxSourceFile.Controls.Add(this.m_uiLabelSourceCharset);
            this.m_uiGroupBoxSourceFile.Controls.Add(this.m_comboBoxCharsetSource);
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 216);
            this.m_uiGroupBoxSourceFile.Name = "m_uiGroupBoxSourceFile";
            this.m_uiGroupBoxSourceFile.Size = new System.Drawing.Size(534, 77);
            this.m_uiGroupBoxSourceFile.TabIndex = 6;
            this.m_uiGroupBoxSourceFile.TabStop = false;
            this.m_uiGroupBoxSourceFile.Text = "Source File";
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(118, 18);
            this.m_uiTextBoxSourceFile.Margin = new System.Windows.Forms.Padding(2);
            this.m_uiTextBoxSourceFile.Name = "m_uiTextBoxSourceFile";
            this.m_uiTextBoxSourceFile.ReadOnly = true;
            this.m_uiTextBoxSourceFile.Size = new System.Drawing.Size(316, 21);
            this.m_uiTextBoxSourceFile.TabIndex = 1;
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Location = new System.Drawing.Point(454, 16);
            this.m_uiButtonProperty.Name = "m_uiButtonProperty";
            this.m_uiButtonProperty.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonProperty.TabIndex = 2;
            this.m_uiButtonProperty.Text = "More...";
            this.m_uiButtonProperty.UseVisualStyleBackColor = true;
            // 
            // m_uiLabelFilePath
            // 
            this.m_uiLabelFilePath.AutoSize = true;
            this.m_uiLabelFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelFilePath.Location = new System.Drawing.Point(6, 22);
            this.m_uiLabelFilePath.Name = "m_uiLabelFilePath";
            this.m_uiLabelFilePath.Size = new System.Drawing.Size(107, 12);
            this.m_uiLabelFilePath.TabIndex = 0;
            this.m_uiLabelFilePath.Text = "Source File Path:";
            // 
            // m_uiLabelSourceCharset
            // 
            this.m_uiLabelSourceCharset.AutoSize = true;
            this.m_uiLabelSourceCharset.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelSourceCharset.Location = new System.Drawing.Point(6, 48);
            this.m_uiLabelSourceCharset.Name = "m_uiLabelSourceCharset";
            this.m_uiLabelSourceCharset.Size = new System.Drawing.Size(53, 12);
            this.m_uiLabelSourceCharset.TabIndex = 3;
            this.m_uiLabelSourceCharset.Text = "Charset:";
            // 
            // m_comboBoxCharsetSource
            // 
            this.m_comboBoxCharsetSource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxCharsetSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCharsetSource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboBoxCharsetSource.FormattingEnabled = true;
            comboBoxItem1.Data = Charset.ANSI;
            comboBoxItem1.Image = null;
            comboBoxItem1.Name = "ASCII";
            comboBoxItem2.Data = Charset.Default;
            comboBoxItem2.Image = null;
            comboBoxItem2.Name = "ASCII (Default)";
            comboBoxItem3.Data = Charset.OEM;
            comboBoxItem3.Image = null;
            comboBoxItem3.Name = "ASCII (OEM)";
            comboBoxItem4.Data = Charset.ChineseBIG5;
            comboBoxItem4.Image = null;
            comboBoxItem4.Name = "CHINESE_BIG5";
            comboBoxItem5.Data = Charset.GB18030;
            comboBoxItem5.Image = null;
            comboBoxItem5.Name = "CHINESE_GB18030";
            comboBoxItem6.Data = Charset.Cyrillic;
            comboBoxItem6.Image = null;
            comboBoxItem6.Name = "Cyrillic (Windows)";
            comboBoxItem7.Data = Charset.XIA5;
            comboBoxItem7.Image = null;
            comboBoxItem7.Name = "IA5";
            comboBoxItem8.Data = Charset.XIA5German;
            comboBoxItem8.Image = null;
            comboBoxItem8.Name = "IA5 (German)";
            comboBoxItem9.Data = Charset.XIA5Norwegian;
            comboBoxItem9.Image = null;
            comboBoxItem9.Name = "IA5 (Norwegian)";
            comboBoxItem10.Data = Charset.XIA5Swedish;
            comboBoxItem10.Image = null;
            comboBoxItem10.Name = "IA5 (Swedish)";
            comboBoxItem11.Data = Charset.ISO2022JP2;
            comboBoxItem11.Image = null;
            comboBoxItem11.Name = "ISO2022JP2";
            comboBoxItem12.Data = Charset.MAC;
            comboBoxItem12.Image = null;
            comboBoxItem12.Name = "Mac";
            comboBoxItem13.Data = Charset.Unicode;
            comboBoxItem13.Image = null;
            comboBoxItem13.Name = "Unicode";
            comboBoxItem14.Data = Charset.UTF7;
            comboBoxItem14.Image = null;
            comboBoxItem14.Name = "UTF-7";
            comboBoxItem15.Data = Charset.UTF8;
            comboBoxItem15.Image = null;
            comboBoxItem15.Name = "UTF-8";
            comboBoxItem16.Data = Charset.Windows1252;
            comboBoxItem16.Image = null;
            comboBoxItem16.Name = "Windows1252";
            comboBoxItem17.Data = Charset.Arabic;
            comboBoxItem17.Image = null;
            comboBoxItem17.Name = "阿拉伯文";
            comboBoxItem18.Data = Charset.Baltic;
            comboBoxItem18.Image = null;
            comboBoxItem18.Name = "波罗的海文";
            comboBoxItem19.Data = Charset.Johab;
            comboBoxItem19.Image = null;
            comboBoxItem19.Name = "朝鲜文";
            comboBoxItem20.Data = Charset.Hangeul;
            comboBoxItem20.Image = null;
            comboBoxItem20.Name = "朝鲜文 (Hangeul)";
            comboBoxItem21.Data = Charset.EastEurope;
            comboBoxItem21.Image = null;
            comboBoxItem21.Name = "东欧";
            comboBoxItem22.Data = Charset.Russian;
            comboBoxItem22.Image = null;
            comboBoxItem22.Name = "俄文";
            comboBoxItem23.Data = Charset.Symbol;
            comboBoxItem23.Image = null;
            comboBoxItem23.Name = "符号";
            comboBoxItem24.Data = Charset.Korean;
            comboBoxItem24.Image = null;
            comboBoxItem24.Name = "韩文";
            comboBoxItem25.Data = Charset.ShiftJIS;
            comboBoxItem25.Image = null;
            comboBoxItem25.Name = "日文";
            comboBoxItem26.Data = Charset.Thai;
            comboBoxItem26.Image = null;
            comboBoxItem26.Name = "泰文";
            comboBoxItem27.Data = Charset.Turkish;
            comboBoxItem27.Image = null;
            comboBoxItem27.Name = "土耳其文";
            comboBoxItem28.Data = Charset.Hebrew;
            comboBoxItem28.Image = null;
            comboBoxItem28.Name = "希伯来文";
            comboBoxItem29.Data = Charset.Greek;
            comboBoxItem29.Image = null;
            comboBoxItem29.Name = "希腊文";
            comboBoxItem30.Data = Charset.Vietnamese;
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
            this.m_comboBoxCharsetSource.Location = new System.Drawing.Point(118, 45);
            this.m_comboBoxCharsetSource.Name = "m_comboBoxCharsetSource";
            this.m_comboBoxCharsetSource.SelectedCharset = Charset.ANSI;
            this.m_comboBoxCharsetSource.Size = new System.Drawing.Size(132, 20);
            this.m_comboBoxCharsetSource.Sorted = true;
            this.m_comboBoxCharsetSource.TabIndex = 4;
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(121, 190);
            this.m_uiTextBoxSourceFile1.Margin = new System.Windows.Forms.Padding(2);
            this.m_uiTextBoxSourceFile1.Name = "m_uiTextBoxSourceFile1";
            this.m_uiTextBoxSourceFile1.ReadOnly = true;
            this.m_uiTextBoxSourceFile1.Size = new System.Drawing.Size(316, 21);
            this.m_uiTextBoxSourceFile1.TabIndex = 4;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(457, 187);
            this.m_uiButtonProperty1.Name = "m_uiButtonProperty1";
            this.m_uiButtonProperty1.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonProperty1.TabIndex = 5;
            this.m_uiButtonProperty1.Text = "More...";
            this.m_uiButtonProperty1.UseVisualStyleBackColor = true;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.AutoSize = true;
            this.m_uiLabelFilePath1.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(9, 193);
            this.m_uiLabelFilePath1.Name = "m_uiLabelFilePath1";
            this.m_uiLabelFilePath1.Size = new System.Drawing.Size(107, 12);
            this.m_uiLabelFilePath1.TabIndex = 3;
            this.m_uiLabelFilePath1.Text = "Source File Path:";
            // 
            // ImportSettingPanelVectorBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_uiTextBoxSourceFile1);
            this.Controls.Add(this.m_uiGroupBoxSourceFile);
            this.Controls.Add(this.m_uiButtonProperty1);
            this.Controls.Add(this.m_groupBoxTargetDatasetInfo);
            this.Controls.Add(this.m_uiLabelFilePath1);
            this.Controls.Add(this.m_importSettingPanelHeader);
            this.Controls.Add(this.m_uiGroupBoxConversionParams);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ImportSettingPanelVectorBase";
            this.Size = new System.Drawing.Size(540, 297);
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

        protected UIGroupBox m_groupBoxTargetDatasetInfo;
        protected ComboBoxDatasetType m_uiComboBoxImportAsCAD;
        protected UILabel m_uiLabelDatasource;
        protected UILabel m_uiLabelDatasetType;
        protected ComboBoxDatasource m_uiComboBoxDatasource;
        protected UILabel m_labelEncodeType;
        protected ComboBoxEncode m_comboBoxEncodeType;
        protected ImportSettingPanelHeader m_importSettingPanelHeader;
        protected UILabel m_uiLabelConversionMode;
        protected ComboBoxImportMode m_uiComboBoxImportMode;
        protected UIGroupBox m_uiGroupBoxConversionParams;
        protected UIGroupBox m_uiGroupBoxSourceFile;
        protected UILabel m_uiLabelSourceCharset;
        protected ComboBoxCharset m_comboBoxCharsetSource;
        protected UILabel m_uiLabelDatasetName;
        protected UITextBox m_uiTextBoxDatasetName;
        protected UITextBox m_uiTextBoxSourceFile;
        protected UIButton m_uiButtonProperty;
        protected UILabel m_uiLabelFilePath;
        protected UITextBox m_uiTextBoxSourceFile1;
        protected UIButton m_uiButtonProperty1;
        protected UILabel m_uiLabelFilePath1;
        protected UICheckBox m_uiCheckBoxCreateSpatialIndex;
        protected UICheckBox m_uiCheckBoxCreateFieldIndex;
    }
}
