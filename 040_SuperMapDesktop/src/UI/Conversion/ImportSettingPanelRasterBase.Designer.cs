namespace SuperMap.Desktop.UI.Conversion
{
    partial class ImportSettingPanelRasterBase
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem7 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem8 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem9 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem1 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem2 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem3 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem4 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem5 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem6 = new SuperMap.Desktop.UI.ComboBoxItem();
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
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem31 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem32 = new SuperMap.Desktop.UI.ComboBoxItem();
            SuperMap.Desktop.UI.ComboBoxItem comboBoxItem33 = new SuperMap.Desktop.UI.ComboBoxItem();
            this.m_groupBoxTargetDatasetInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiLabelDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTextBoxTargetName = new SuperMap.Desktop.UI.UITextBox();
            this.m_uiComboBoxDatasetType = new SuperMap.Desktop.UI.ComboBoxDatasetType();
            this.m_uiLabelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelDatasetType = new SuperMap.Desktop.UI.UILabel();
            this.m_uiComboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelEncodeType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxEncodeType = new SuperMap.Desktop.UI.ComboBoxEncode();
            this.m_uiGroupBoxConversionParams = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiComboBoxImportMode = new SuperMap.Desktop.UI.ComboBoxImportMode();
            this.m_uiLabelConversionMode = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelFilePath = new SuperMap.Desktop.UI.UILabel();
            this.m_uiButtonProperty = new SuperMap.Desktop.UI.UIButton();
            this.m_uiTextBoxSourceFile = new SuperMap.Desktop.UI.UITextBox();
            this.m_importSettingPanelHeader = new SuperMap.Desktop.UI.Conversion.ImportSettingPanelHeader();
            this.m_uiGroupBoxSourceFile = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_uiTextBoxSourceFile1 = new SuperMap.Desktop.UI.UITextBox();
            this.m_uiButtonProperty1 = new SuperMap.Desktop.UI.UIButton();
            this.m_uiLabelFilePath1 = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelSourceCharset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxCharsetSource = new SuperMap.Desktop.UI.ComboBoxCharset();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiLabelDatasetName);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiTextBoxTargetName);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiComboBoxDatasetType);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiLabelDatasource);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiLabelDatasetType);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_uiComboBoxDatasource);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_labelEncodeType);
            this.m_groupBoxTargetDatasetInfo.Controls.Add(this.m_comboBoxEncodeType);
            this.m_groupBoxTargetDatasetInfo.Location = new System.Drawing.Point(3, 34);
            this.m_groupBoxTargetDatasetInfo.Name = "m_groupBoxTargetDatasetInfo";
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 74);
            this.m_groupBoxTargetDatasetInfo.TabIndex = 1;
            this.m_groupBoxTargetDatasetInfo.TabStop = false;
            this.m_groupBoxTargetDatasetInfo.Text = "Target Dataset Infomation";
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
            // m_uiTextBoxTargetName
            // 
            this.m_uiTextBoxTargetName.Location = new System.Drawing.Point(396, 19);
            this.m_uiTextBoxTargetName.Name = "m_uiTextBoxTargetName";
            this.m_uiTextBoxTargetName.Size = new System.Drawing.Size(132, 21);
            this.m_uiTextBoxTargetName.TabIndex = 3;
            // 
            // m_uiComboBoxDatasetType
            // 
            this.m_uiComboBoxDatasetType.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiComboBoxDatasetType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_uiComboBoxDatasetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxDatasetType.FormattingEnabled = true;
            this.m_uiComboBoxDatasetType.Location = new System.Drawing.Point(396, 46);
            this.m_uiComboBoxDatasetType.Name = "m_uiComboBoxDatasetType";
            this.m_uiComboBoxDatasetType.SelectedDatasetType = SuperMap.Data.DatasetType.Topology;
            this.m_uiComboBoxDatasetType.Size = new System.Drawing.Size(132, 22);
            this.m_uiComboBoxDatasetType.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            this.m_uiComboBoxDatasetType.TabIndex = 7;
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
            this.m_uiLabelDatasetType.Location = new System.Drawing.Point(263, 50);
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
            this.m_labelEncodeType.Location = new System.Drawing.Point(6, 50);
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
            this.m_comboBoxEncodeType.SelectedEncode = SuperMap.Data.EncodeType.None;
            this.m_comboBoxEncodeType.Size = new System.Drawing.Size(132, 20);
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            this.m_comboBoxEncodeType.TabIndex = 5;
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiComboBoxImportMode);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelConversionMode);
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(3, 116);
            this.m_uiGroupBoxConversionParams.Name = "m_uiGroupBoxConversionParams";
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 51);
            this.m_uiGroupBoxConversionParams.TabIndex = 2;
            this.m_uiGroupBoxConversionParams.TabStop = false;
            this.m_uiGroupBoxConversionParams.Text = "Conversion Parameters";
            // 
            // m_uiComboBoxImportMode
            // 
            this.m_uiComboBoxImportMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiComboBoxImportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_uiComboBoxImportMode.FormattingEnabled = true;
            comboBoxItem7.Data = SuperMap.Data.Conversion.ImportMode.None;
            comboBoxItem7.Image = null;
            comboBoxItem7.Name = global::SuperMap.Desktop.Properties.ConversionResources.String_FormImport_None;
            comboBoxItem8.Data = SuperMap.Data.Conversion.ImportMode.Append;
            comboBoxItem8.Image = null;
            comboBoxItem8.Name = global::SuperMap.Desktop.Properties.ConversionResources.String_FormImport_Append;
            comboBoxItem9.Data = SuperMap.Data.Conversion.ImportMode.Overwrite;
            comboBoxItem9.Image = null;
            comboBoxItem9.Name = global::SuperMap.Desktop.Properties.ConversionResources.String_FormImport_OverWrite;
            this.m_uiComboBoxImportMode.Items.AddRange(new object[] {
            comboBoxItem7,
            comboBoxItem8,
            comboBoxItem9});
            this.m_uiComboBoxImportMode.Location = new System.Drawing.Point(118, 19);
            this.m_uiComboBoxImportMode.Margin = new System.Windows.Forms.Padding(2);
            this.m_uiComboBoxImportMode.Name = "m_uiComboBoxImportMode";
            this.m_uiComboBoxImportMode.SelectedImportMode = SuperMap.Data.Conversion.ImportMode.None;
            this.m_uiComboBoxImportMode.Size = new System.Drawing.Size(132, 20);
            this.m_uiComboBoxImportMode.TabIndex = 1;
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
            // m_uiLabelFilePath
            // 
            this.m_uiLabelFilePath.AutoSize = true;
            this.m_uiLabelFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelFilePath.Location = new System.Drawing.Point(8, 179);
            this.m_uiLabelFilePath.Name = "m_uiLabelFilePath";
            this.m_uiLabelFilePath.Size = new System.Drawing.Size(107, 12);
            this.m_uiLabelFilePath.TabIndex = 3;
            this.m_uiLabelFilePath.Text = "Source File Path:";
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Location = new System.Drawing.Point(456, 173);
            this.m_uiButtonProperty.Name = "m_uiButtonProperty";
            this.m_uiButtonProperty.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonProperty.TabIndex = 5;
            this.m_uiButtonProperty.Text = "More...";
            this.m_uiButtonProperty.UseVisualStyleBackColor = true;
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(121, 176);
            this.m_uiTextBoxSourceFile.Margin = new System.Windows.Forms.Padding(2);
            this.m_uiTextBoxSourceFile.Name = "m_uiTextBoxSourceFile";
            this.m_uiTextBoxSourceFile.ReadOnly = true;
            this.m_uiTextBoxSourceFile.Size = new System.Drawing.Size(330, 21);
            this.m_uiTextBoxSourceFile.TabIndex = 4;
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
            this.m_importSettingPanelHeader.Text = "ImportSettingPanelHeader";
            this.m_importSettingPanelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxSourceFile.Controls.Add(this.m_uiTextBoxSourceFile1);
            this.m_uiGroupBoxSourceFile.Controls.Add(this.m_uiButtonProperty1);
            this.m_uiGroupBoxSourceFile.Controls.Add(this.m_uiLabelFilePath1);
            this.m_uiGroupBoxSourceFile.Controls.Add(this.m_uiLabelSourceCharset);
            this.m_uiGroupBoxSourceFile.Controls.Add(this.m_comboBoxCharsetSource);
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 212);
            this.m_uiGroupBoxSourceFile.Name = "m_uiGroupBoxSourceFile";
            this.m_uiGroupBoxSourceFile.Size = new System.Drawing.Size(534, 77);
            this.m_uiGroupBoxSourceFile.TabIndex = 7;
            this.m_uiGroupBoxSourceFile.TabStop = false;
            this.m_uiGroupBoxSourceFile.Text = "Source File";
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(118, 18);
            this.m_uiTextBoxSourceFile1.Margin = new System.Windows.Forms.Padding(2);
            this.m_uiTextBoxSourceFile1.Name = "m_uiTextBoxSourceFile1";
            this.m_uiTextBoxSourceFile1.ReadOnly = true;
            this.m_uiTextBoxSourceFile1.Size = new System.Drawing.Size(316, 21);
            this.m_uiTextBoxSourceFile1.TabIndex = 1;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(454, 16);
            this.m_uiButtonProperty1.Name = "m_uiButtonProperty1";
            this.m_uiButtonProperty1.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonProperty1.TabIndex = 2;
            this.m_uiButtonProperty1.Text = "More...";
            this.m_uiButtonProperty1.UseVisualStyleBackColor = true;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.AutoSize = true;
            this.m_uiLabelFilePath1.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(6, 22);
            this.m_uiLabelFilePath1.Name = "m_uiLabelFilePath1";
            this.m_uiLabelFilePath1.Size = new System.Drawing.Size(107, 12);
            this.m_uiLabelFilePath1.TabIndex = 0;
            this.m_uiLabelFilePath1.Text = "Source File Path:";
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
            comboBoxItem1.Data = SuperMap.Data.Charset.ASCII;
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
            comboBoxItem10.Data = SuperMap.Data.Charset.XIA5;
            comboBoxItem10.Image = null;
            comboBoxItem10.Name = "IA5";
            comboBoxItem11.Data = SuperMap.Data.Charset.XIA5German;
            comboBoxItem11.Image = null;
            comboBoxItem11.Name = "IA5 (German)";
            comboBoxItem12.Data = SuperMap.Data.Charset.XIA5Norwegian;
            comboBoxItem12.Image = null;
            comboBoxItem12.Name = "IA5 (Norwegian)";
            comboBoxItem13.Data = SuperMap.Data.Charset.XIA5Swedish;
            comboBoxItem13.Image = null;
            comboBoxItem13.Name = "IA5 (Swedish)";
            comboBoxItem14.Data = SuperMap.Data.Charset.ISO2022JP2;
            comboBoxItem14.Image = null;
            comboBoxItem14.Name = "ISO2022JP2";
            comboBoxItem15.Data = SuperMap.Data.Charset.MAC;
            comboBoxItem15.Image = null;
            comboBoxItem15.Name = "Mac";
            comboBoxItem16.Data = SuperMap.Data.Charset.Unicode;
            comboBoxItem16.Image = null;
            comboBoxItem16.Name = "Unicode";
            comboBoxItem17.Data = SuperMap.Data.Charset.UTF7;
            comboBoxItem17.Image = null;
            comboBoxItem17.Name = "UTF-7";
            comboBoxItem18.Data = SuperMap.Data.Charset.UTF8;
            comboBoxItem18.Image = null;
            comboBoxItem18.Name = "UTF-8";
            comboBoxItem19.Data = SuperMap.Data.Charset.Windows1252;
            comboBoxItem19.Image = null;
            comboBoxItem19.Name = "Windows1252";
            comboBoxItem20.Data = SuperMap.Data.Charset.Arabic;
            comboBoxItem20.Image = null;
            comboBoxItem20.Name = "阿拉伯文";
            comboBoxItem21.Data = SuperMap.Data.Charset.Baltic;
            comboBoxItem21.Image = null;
            comboBoxItem21.Name = "波罗的海文";
            comboBoxItem22.Data = SuperMap.Data.Charset.Johab;
            comboBoxItem22.Image = null;
            comboBoxItem22.Name = "朝鲜文";
            comboBoxItem23.Data = SuperMap.Data.Charset.Hangeul;
            comboBoxItem23.Image = null;
            comboBoxItem23.Name = "朝鲜文 (Hangeul)";
            comboBoxItem24.Data = SuperMap.Data.Charset.EastEurope;
            comboBoxItem24.Image = null;
            comboBoxItem24.Name = "东欧";
            comboBoxItem25.Data = SuperMap.Data.Charset.Russian;
            comboBoxItem25.Image = null;
            comboBoxItem25.Name = "俄文";
            comboBoxItem26.Data = SuperMap.Data.Charset.Symbol;
            comboBoxItem26.Image = null;
            comboBoxItem26.Name = "符号";
            comboBoxItem27.Data = SuperMap.Data.Charset.Korean;
            comboBoxItem27.Image = null;
            comboBoxItem27.Name = "韩文";
            comboBoxItem28.Data = SuperMap.Data.Charset.ShiftJIS;
            comboBoxItem28.Image = null;
            comboBoxItem28.Name = "日文";
            comboBoxItem29.Data = SuperMap.Data.Charset.Thai;
            comboBoxItem29.Image = null;
            comboBoxItem29.Name = "泰文";
            comboBoxItem30.Data = SuperMap.Data.Charset.Turkish;
            comboBoxItem30.Image = null;
            comboBoxItem30.Name = "土耳其文";
            comboBoxItem31.Data = SuperMap.Data.Charset.Hebrew;
            comboBoxItem31.Image = null;
            comboBoxItem31.Name = "希伯来文";
            comboBoxItem32.Data = SuperMap.Data.Charset.Greek;
            comboBoxItem32.Image = null;
            comboBoxItem32.Name = "希腊文";
            comboBoxItem33.Data = SuperMap.Data.Charset.Vietnamese;
            comboBoxItem33.Image = null;
            comboBoxItem33.Name = "越南文";
            this.m_comboBoxCharsetSource.Items.AddRange(new object[] {
            comboBoxItem1,
            comboBoxItem2,
            comboBoxItem3,
            comboBoxItem4,
            comboBoxItem5,
            comboBoxItem6,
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
            comboBoxItem30,
            comboBoxItem31,
            comboBoxItem32,
            comboBoxItem33});
            this.m_comboBoxCharsetSource.Location = new System.Drawing.Point(118, 45);
            this.m_comboBoxCharsetSource.Name = "m_comboBoxCharsetSource";
            this.m_comboBoxCharsetSource.SelectedCharset = SuperMap.Data.Charset.ASCII;
            this.m_comboBoxCharsetSource.Size = new System.Drawing.Size(132, 20);
            this.m_comboBoxCharsetSource.Sorted = true;
            this.m_comboBoxCharsetSource.TabIndex = 4;
            // 
            // ImportSettingPanelRasterBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_uiGroupBoxSourceFile);
            this.Controls.Add(this.m_uiTextBoxSourceFile);
            this.Controls.Add(this.m_uiButtonProperty);
            this.Controls.Add(this.m_groupBoxTargetDatasetInfo);
            this.Controls.Add(this.m_uiLabelFilePath);
            this.Controls.Add(this.m_importSettingPanelHeader);
            this.Controls.Add(this.m_uiGroupBoxConversionParams);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ImportSettingPanelRasterBase";
            this.Size = new System.Drawing.Size(540, 305);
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

        protected SuperMap.Desktop.UI.UIGroupBox m_groupBoxTargetDatasetInfo;
        protected SuperMap.Desktop.UI.ComboBoxDatasetType m_uiComboBoxDatasetType;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelDatasource;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelDatasetType;
        protected SuperMap.Desktop.UI.ComboBoxDatasource m_uiComboBoxDatasource;
        protected SuperMap.Desktop.UI.UILabel m_labelEncodeType;
        protected internal SuperMap.Desktop.UI.ComboBoxEncode m_comboBoxEncodeType;
        protected SuperMap.Desktop.UI.Conversion.ImportSettingPanelHeader m_importSettingPanelHeader;
        protected SuperMap.Desktop.UI.ComboBoxImportMode m_uiComboBoxImportMode;
        protected SuperMap.Desktop.UI.UIGroupBox m_uiGroupBoxConversionParams;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelConversionMode;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelFilePath;
        protected SuperMap.Desktop.UI.UIButton m_uiButtonProperty;
        protected SuperMap.Desktop.UI.UITextBox m_uiTextBoxSourceFile;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelDatasetName;
        protected SuperMap.Desktop.UI.UITextBox m_uiTextBoxTargetName;
        protected SuperMap.Desktop.UI.UIGroupBox m_uiGroupBoxSourceFile;
        protected SuperMap.Desktop.UI.UITextBox m_uiTextBoxSourceFile1;
        protected SuperMap.Desktop.UI.UIButton m_uiButtonProperty1;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelFilePath1;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelSourceCharset;
        protected SuperMap.Desktop.UI.ComboBoxCharset m_comboBoxCharsetSource;

    }
}
