namespace SuperMap.Desktop
{
    partial class FormNavigationDataCompiler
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxDatasetAdminCode = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasetRoadLine = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasetRoadPoint = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasetCondPoint = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasetRoadName = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasetRoadNameLink = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_TextBoxDistrictName = new SuperMap.Desktop.UI.UITextBox();
            this.m_LabelExportPath = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelDistrictName = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxDatasetSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_LabelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelRoadNameLinkDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelRoadPointDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelRoadNameDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelRoadLineDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelCondPointDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelAdminCodeDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_ComboBoxMapID = new SuperMap.Desktop.UI.UIComboBox();
            this.m_LabelCompileBounds = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWithButton = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_ButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_errorProviderInformation = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_CheckBoxCompileBaseRoad = new SuperMap.Desktop.UI.UICheckBox();
            this.m_CheckBoxCompileTopoData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_CheckBoxCompileGuideData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_LabelCompileType = new SuperMap.Desktop.UI.UILabel();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_GroupBoxResultSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_GroupBoxDatasetSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderInformation)).BeginInit();
            this.m_GroupBoxResultSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(95, 19);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_comboBoxDatasetAdminCode
            // 
            this.m_comboBoxDatasetAdminCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasetAdminCode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasetAdminCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetAdminCode.FormattingEnabled = true;
            this.m_comboBoxDatasetAdminCode.Location = new System.Drawing.Point(366, 47);
            this.m_comboBoxDatasetAdminCode.Name = "m_comboBoxDatasetAdminCode";
            this.m_comboBoxDatasetAdminCode.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxDatasetAdminCode.TabIndex = 6;
            // 
            // m_comboBoxDatasetRoadLine
            // 
            this.m_comboBoxDatasetRoadLine.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasetRoadLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetRoadLine.FormattingEnabled = true;
            this.m_comboBoxDatasetRoadLine.Location = new System.Drawing.Point(95, 47);
            this.m_comboBoxDatasetRoadLine.Name = "m_comboBoxDatasetRoadLine";
            this.m_comboBoxDatasetRoadLine.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxDatasetRoadLine.TabIndex = 4;
            // 
            // m_comboBoxDatasetRoadPoint
            // 
            this.m_comboBoxDatasetRoadPoint.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasetRoadPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetRoadPoint.FormattingEnabled = true;
            this.m_comboBoxDatasetRoadPoint.Location = new System.Drawing.Point(367, 75);
            this.m_comboBoxDatasetRoadPoint.Name = "m_comboBoxDatasetRoadPoint";
            this.m_comboBoxDatasetRoadPoint.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxDatasetRoadPoint.TabIndex = 10;
            // 
            // m_comboBoxDatasetCondPoint
            // 
            this.m_comboBoxDatasetCondPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasetCondPoint.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasetCondPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetCondPoint.FormattingEnabled = true;
            this.m_comboBoxDatasetCondPoint.Location = new System.Drawing.Point(366, 103);
            this.m_comboBoxDatasetCondPoint.Name = "m_comboBoxDatasetCondPoint";
            this.m_comboBoxDatasetCondPoint.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxDatasetCondPoint.TabIndex = 14;
            // 
            // m_comboBoxDatasetRoadName
            // 
            this.m_comboBoxDatasetRoadName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasetRoadName.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasetRoadName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetRoadName.FormattingEnabled = true;
            this.m_comboBoxDatasetRoadName.Location = new System.Drawing.Point(95, 76);
            this.m_comboBoxDatasetRoadName.Name = "m_comboBoxDatasetRoadName";
            this.m_comboBoxDatasetRoadName.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxDatasetRoadName.TabIndex = 8;
            // 
            // m_comboBoxDatasetRoadNameLink
            // 
            this.m_comboBoxDatasetRoadNameLink.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasetRoadNameLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetRoadNameLink.FormattingEnabled = true;
            this.m_comboBoxDatasetRoadNameLink.Location = new System.Drawing.Point(95, 103);
            this.m_comboBoxDatasetRoadNameLink.Name = "m_comboBoxDatasetRoadNameLink";
            this.m_comboBoxDatasetRoadNameLink.Size = new System.Drawing.Size(160, 22);
            this.m_comboBoxDatasetRoadNameLink.TabIndex = 12;
            // 
            // m_TextBoxDistrictName
            // 
            this.m_TextBoxDistrictName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBoxDistrictName.Location = new System.Drawing.Point(366, 20);
            this.m_TextBoxDistrictName.Name = "m_TextBoxDistrictName";
            this.m_TextBoxDistrictName.Size = new System.Drawing.Size(160, 21);
            this.m_TextBoxDistrictName.TabIndex = 3;
            // 
            // m_LabelExportPath
            // 
            this.m_LabelExportPath.AutoSize = true;
            this.m_LabelExportPath.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelExportPath.Location = new System.Drawing.Point(278, 23);
            this.m_LabelExportPath.Name = "m_LabelExportPath";
            this.m_LabelExportPath.Size = new System.Drawing.Size(71, 12);
            this.m_LabelExportPath.TabIndex = 2;
            this.m_LabelExportPath.Text = "ExportPath:";
            // 
            // m_LabelDistrictName
            // 
            this.m_LabelDistrictName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_LabelDistrictName.AutoSize = true;
            this.m_LabelDistrictName.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDistrictName.Location = new System.Drawing.Point(278, 23);
            this.m_LabelDistrictName.Name = "m_LabelDistrictName";
            this.m_LabelDistrictName.Size = new System.Drawing.Size(83, 12);
            this.m_LabelDistrictName.TabIndex = 2;
            this.m_LabelDistrictName.Text = "DistrictName:";
            // 
            // m_GroupBoxDatasetSetting
            // 
            this.m_GroupBoxDatasetSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxDatasetSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_TextBoxDistrictName);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_LabelDistrictName);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_LabelDatasource);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_comboBoxDatasource);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_LabelRoadNameLinkDataset);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_LabelRoadPointDataset);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_LabelRoadNameDataset);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_LabelRoadLineDataset);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_LabelCondPointDataset);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_comboBoxDatasetRoadPoint);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_LabelAdminCodeDataset);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_comboBoxDatasetAdminCode);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_comboBoxDatasetRoadLine);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_comboBoxDatasetRoadName);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_comboBoxDatasetRoadNameLink);
            this.m_GroupBoxDatasetSetting.Controls.Add(this.m_comboBoxDatasetCondPoint);
            this.m_GroupBoxDatasetSetting.Location = new System.Drawing.Point(12, 42);
            this.m_GroupBoxDatasetSetting.Name = "m_GroupBoxDatasetSetting";
            this.m_GroupBoxDatasetSetting.Size = new System.Drawing.Size(532, 135);
            this.m_GroupBoxDatasetSetting.TabIndex = 6;
            this.m_GroupBoxDatasetSetting.TabStop = false;
            this.m_GroupBoxDatasetSetting.Text = "DatasetSetting";
            // 
            // m_LabelDatasource
            // 
            this.m_LabelDatasource.AutoSize = true;
            this.m_LabelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDatasource.Location = new System.Drawing.Point(7, 23);
            this.m_LabelDatasource.Name = "m_LabelDatasource";
            this.m_LabelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelDatasource.TabIndex = 0;
            this.m_LabelDatasource.Text = "Datasource:";
            // 
            // m_LabelRoadNameLinkDataset
            // 
            this.m_LabelRoadNameLinkDataset.AutoSize = true;
            this.m_LabelRoadNameLinkDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRoadNameLinkDataset.Location = new System.Drawing.Point(7, 107);
            this.m_LabelRoadNameLinkDataset.Name = "m_LabelRoadNameLinkDataset";
            this.m_LabelRoadNameLinkDataset.Size = new System.Drawing.Size(83, 12);
            this.m_LabelRoadNameLinkDataset.TabIndex = 11;
            this.m_LabelRoadNameLinkDataset.Text = "RoadNameLink:";
            // 
            // m_LabelRoadPointDataset
            // 
            this.m_LabelRoadPointDataset.AutoSize = true;
            this.m_LabelRoadPointDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRoadPointDataset.Location = new System.Drawing.Point(278, 78);
            this.m_LabelRoadPointDataset.Name = "m_LabelRoadPointDataset";
            this.m_LabelRoadPointDataset.Size = new System.Drawing.Size(65, 12);
            this.m_LabelRoadPointDataset.TabIndex = 13;
            this.m_LabelRoadPointDataset.Text = "RoadPoint:";
            // 
            // m_LabelRoadNameDataset
            // 
            this.m_LabelRoadNameDataset.AutoSize = true;
            this.m_LabelRoadNameDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRoadNameDataset.Location = new System.Drawing.Point(7, 79);
            this.m_LabelRoadNameDataset.Name = "m_LabelRoadNameDataset";
            this.m_LabelRoadNameDataset.Size = new System.Drawing.Size(59, 12);
            this.m_LabelRoadNameDataset.TabIndex = 7;
            this.m_LabelRoadNameDataset.Text = "RoadName:";
            // 
            // m_LabelRoadLineDataset
            // 
            this.m_LabelRoadLineDataset.AutoSize = true;
            this.m_LabelRoadLineDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRoadLineDataset.Location = new System.Drawing.Point(7, 51);
            this.m_LabelRoadLineDataset.Name = "m_LabelRoadLineDataset";
            this.m_LabelRoadLineDataset.Size = new System.Drawing.Size(59, 12);
            this.m_LabelRoadLineDataset.TabIndex = 4;
            this.m_LabelRoadLineDataset.Text = "RoadLine:";
            // 
            // m_LabelCondPointDataset
            // 
            this.m_LabelCondPointDataset.AutoSize = true;
            this.m_LabelCondPointDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCondPointDataset.Location = new System.Drawing.Point(278, 107);
            this.m_LabelCondPointDataset.Name = "m_LabelCondPointDataset";
            this.m_LabelCondPointDataset.Size = new System.Drawing.Size(65, 12);
            this.m_LabelCondPointDataset.TabIndex = 9;
            this.m_LabelCondPointDataset.Text = "CondPoint:";
            // 
            // m_LabelAdminCodeDataset
            // 
            this.m_LabelAdminCodeDataset.AutoSize = true;
            this.m_LabelAdminCodeDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelAdminCodeDataset.Location = new System.Drawing.Point(278, 51);
            this.m_LabelAdminCodeDataset.Name = "m_LabelAdminCodeDataset";
            this.m_LabelAdminCodeDataset.Size = new System.Drawing.Size(65, 12);
            this.m_LabelAdminCodeDataset.TabIndex = 5;
            this.m_LabelAdminCodeDataset.Text = "AdminCode:";
            // 
            // m_ComboBoxMapID
            // 
            this.m_ComboBoxMapID.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboBoxMapID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxMapID.FormattingEnabled = true;
            this.m_ComboBoxMapID.Location = new System.Drawing.Point(96, 20);
            this.m_ComboBoxMapID.Name = "m_ComboBoxMapID";
            this.m_ComboBoxMapID.Size = new System.Drawing.Size(160, 20);
            this.m_ComboBoxMapID.TabIndex = 1;
            // 
            // m_LabelCompileBounds
            // 
            this.m_LabelCompileBounds.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_LabelCompileBounds.AutoSize = true;
            this.m_LabelCompileBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCompileBounds.Location = new System.Drawing.Point(7, 23);
            this.m_LabelCompileBounds.Name = "m_LabelCompileBounds";
            this.m_LabelCompileBounds.Size = new System.Drawing.Size(83, 12);
            this.m_LabelCompileBounds.TabIndex = 0;
            this.m_LabelCompileBounds.Text = "CompileMapID:";
            // 
            // m_textBoxWithButton
            // 
            this.m_textBoxWithButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButton.Description = "";
            this.m_textBoxWithButton.FileDialogType = SuperMap.Desktop.UI.FileDialogType.OpenFileDialog;
            this.m_textBoxWithButton.Filter = "";
            this.m_textBoxWithButton.InitialDirectory = null;
            this.m_textBoxWithButton.Location = new System.Drawing.Point(366, 19);
            this.m_textBoxWithButton.Margin = new System.Windows.Forms.Padding(5);
            this.m_textBoxWithButton.MultiSelect = false;
            this.m_textBoxWithButton.Name = "m_textBoxWithButton";
            this.m_textBoxWithButton.Size = new System.Drawing.Size(161, 21);
            this.m_textBoxWithButton.TabIndex = 3;
            this.m_textBoxWithButton.Title = "Open";
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.Location = new System.Drawing.Point(388, 245);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonOK.TabIndex = 8;
            this.m_ButtonOK.Text = "OK";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonCancel.Location = new System.Drawing.Point(469, 245);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCancel.TabIndex = 0;
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_errorProviderInformation
            // 
            this.m_errorProviderInformation.ContainerControl = this;
            // 
            // m_CheckBoxCompileBaseRoad
            // 
            this.m_CheckBoxCompileBaseRoad.AutoSize = true;
            this.m_CheckBoxCompileBaseRoad.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckBoxCompileBaseRoad.Location = new System.Drawing.Point(122, 12);
            this.m_CheckBoxCompileBaseRoad.Name = "m_CheckBoxCompileBaseRoad";
            this.m_CheckBoxCompileBaseRoad.Size = new System.Drawing.Size(114, 16);
            this.m_CheckBoxCompileBaseRoad.TabIndex = 1;
            this.m_CheckBoxCompileBaseRoad.Text = "CompileBaseRoad";
            this.m_CheckBoxCompileBaseRoad.UseVisualStyleBackColor = false;
            // 
            // m_CheckBoxCompileTopoData
            // 
            this.m_CheckBoxCompileTopoData.AutoSize = true;
            this.m_CheckBoxCompileTopoData.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckBoxCompileTopoData.Location = new System.Drawing.Point(271, 12);
            this.m_CheckBoxCompileTopoData.Name = "m_CheckBoxCompileTopoData";
            this.m_CheckBoxCompileTopoData.Size = new System.Drawing.Size(114, 16);
            this.m_CheckBoxCompileTopoData.TabIndex = 2;
            this.m_CheckBoxCompileTopoData.Text = "CompileTopoData";
            this.m_CheckBoxCompileTopoData.UseVisualStyleBackColor = false;
            // 
            // m_CheckBoxCompileGuideData
            // 
            this.m_CheckBoxCompileGuideData.AutoSize = true;
            this.m_CheckBoxCompileGuideData.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckBoxCompileGuideData.Location = new System.Drawing.Point(418, 12);
            this.m_CheckBoxCompileGuideData.Name = "m_CheckBoxCompileGuideData";
            this.m_CheckBoxCompileGuideData.Size = new System.Drawing.Size(120, 16);
            this.m_CheckBoxCompileGuideData.TabIndex = 3;
            this.m_CheckBoxCompileGuideData.Text = "CompileGuideData";
            this.m_CheckBoxCompileGuideData.UseVisualStyleBackColor = false;
            // 
            // m_LabelCompileType
            // 
            this.m_LabelCompileType.AutoSize = true;
            this.m_LabelCompileType.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCompileType.Location = new System.Drawing.Point(19, 13);
            this.m_LabelCompileType.Name = "m_LabelCompileType";
            this.m_LabelCompileType.Size = new System.Drawing.Size(77, 12);
            this.m_LabelCompileType.TabIndex = 0;
            this.m_LabelCompileType.Text = "CompileType:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(12, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(532, 2);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // m_GroupBoxResultSetting
            // 
            this.m_GroupBoxResultSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxResultSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResultSetting.Controls.Add(this.m_LabelExportPath);
            this.m_GroupBoxResultSetting.Controls.Add(this.m_textBoxWithButton);
            this.m_GroupBoxResultSetting.Controls.Add(this.m_ComboBoxMapID);
            this.m_GroupBoxResultSetting.Controls.Add(this.m_LabelCompileBounds);
            this.m_GroupBoxResultSetting.Location = new System.Drawing.Point(12, 183);
            this.m_GroupBoxResultSetting.Name = "m_GroupBoxResultSetting";
            this.m_GroupBoxResultSetting.Size = new System.Drawing.Size(532, 56);
            this.m_GroupBoxResultSetting.TabIndex = 7;
            this.m_GroupBoxResultSetting.TabStop = false;
            this.m_GroupBoxResultSetting.Text = "ResultSetting";
            // 
            // FormNavigationDataCompiler
            // 
            this.AcceptButton = this.m_ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(556, 276);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_LabelCompileType);
            this.Controls.Add(this.m_CheckBoxCompileGuideData);
            this.Controls.Add(this.m_CheckBoxCompileTopoData);
            this.Controls.Add(this.m_CheckBoxCompileBaseRoad);
            this.Controls.Add(this.m_GroupBoxResultSetting);
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_ButtonOK);
            this.Controls.Add(this.m_GroupBoxDatasetSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNavigationDataCompiler";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NavigationDataCompile";
            this.m_GroupBoxDatasetSetting.ResumeLayout(false);
            this.m_GroupBoxDatasetSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderInformation)).EndInit();
            this.m_GroupBoxResultSetting.ResumeLayout(false);
            this.m_GroupBoxResultSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDatasetAdminCode;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDatasetRoadLine;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDatasetRoadPoint;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDatasetCondPoint;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDatasetRoadName;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDatasetRoadNameLink;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxDistrictName;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxDatasetSetting;
        private SuperMap.Desktop.UI.UILabel m_LabelRoadNameLinkDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelRoadPointDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelRoadLineDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelAdminCodeDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelExportPath;
        private SuperMap.Desktop.UI.UILabel m_LabelRoadNameDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelCondPointDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelDistrictName;
        private SuperMap.Desktop.UI.UILabel m_LabelDatasource;
        private SuperMap.Desktop.UI.UIButton m_ButtonOK;
        private SuperMap.Desktop.UI.UIButton m_ButtonCancel;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButton;
        private System.Windows.Forms.ErrorProvider m_errorProviderInformation;
        private SuperMap.Desktop.UI.UILabel m_LabelCompileType;
        private SuperMap.Desktop.UI.UICheckBox m_CheckBoxCompileGuideData;
        private SuperMap.Desktop.UI.UICheckBox m_CheckBoxCompileTopoData;
        private SuperMap.Desktop.UI.UICheckBox m_CheckBoxCompileBaseRoad;
        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxResultSetting;
        private SuperMap.Desktop.UI.UILabel m_LabelCompileBounds;
        private SuperMap.Desktop.UI.UIComboBox m_ComboBoxMapID;
    }
}
