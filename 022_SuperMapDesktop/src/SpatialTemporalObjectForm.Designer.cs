namespace SuperMap.Desktop
{
    partial class SpatialTemporalObjectForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放所有正在使用的资源。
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxFileInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxCount = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxEndTime = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxStartTime = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxDescription = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelObectDescription = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEndTime = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStartTime = new SuperMap.Desktop.UI.UILabel();
            this.m_labelObjectName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWithButton = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_LabelFilePath = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCanel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonSave = new SuperMap.Desktop.UI.UIButton();
            this.m_uiCheckBoxCloseFormAfterEnd = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiGroupBoxPathSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TextBoxFileName = new SuperMap.Desktop.UI.UITextBox();
            this.m_LabelfileName = new SuperMap.Desktop.UI.UILabel();
            this.m_spatialTemporalObjectControl = new SuperMap.Desktop.SpatialTemporalObjectControl();
            this.m_groupBoxFileInfo.SuspendLayout();
            this.m_uiGroupBoxPathSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxFileInfo
            // 
            this.m_groupBoxFileInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFileInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFileInfo.Controls.Add(this.m_textBoxCount);
            this.m_groupBoxFileInfo.Controls.Add(this.m_textBoxEndTime);
            this.m_groupBoxFileInfo.Controls.Add(this.m_textBoxStartTime);
            this.m_groupBoxFileInfo.Controls.Add(this.m_textBoxDescription);
            this.m_groupBoxFileInfo.Controls.Add(this.m_textBoxName);
            this.m_groupBoxFileInfo.Controls.Add(this.m_labelCount);
            this.m_groupBoxFileInfo.Controls.Add(this.m_labelObectDescription);
            this.m_groupBoxFileInfo.Controls.Add(this.m_labelEndTime);
            this.m_groupBoxFileInfo.Controls.Add(this.m_labelStartTime);
            this.m_groupBoxFileInfo.Controls.Add(this.m_labelObjectName);
            this.m_groupBoxFileInfo.Location = new System.Drawing.Point(556, 12);
            this.m_groupBoxFileInfo.Name = "m_groupBoxFileInfo";
            this.m_groupBoxFileInfo.Size = new System.Drawing.Size(236, 184);
            this.m_groupBoxFileInfo.TabIndex = 1;
            this.m_groupBoxFileInfo.TabStop = false;
            this.m_groupBoxFileInfo.Text = "FileInfo";
            // 
            // m_textBoxCount
            // 
            this.m_textBoxCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxCount.Location = new System.Drawing.Point(89, 101);
            this.m_textBoxCount.Name = "m_textBoxCount";
            this.m_textBoxCount.ReadOnly = true;
            this.m_textBoxCount.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxCount.TabIndex = 11;
            // 
            // m_textBoxEndTime
            // 
            this.m_textBoxEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxEndTime.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxEndTime.Location = new System.Drawing.Point(89, 74);
            this.m_textBoxEndTime.Name = "m_textBoxEndTime";
            this.m_textBoxEndTime.ReadOnly = true;
            this.m_textBoxEndTime.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxEndTime.TabIndex = 9;
            // 
            // m_textBoxStartTime
            // 
            this.m_textBoxStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxStartTime.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxStartTime.Location = new System.Drawing.Point(89, 47);
            this.m_textBoxStartTime.Name = "m_textBoxStartTime";
            this.m_textBoxStartTime.ReadOnly = true;
            this.m_textBoxStartTime.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxStartTime.TabIndex = 7;
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDescription.Location = new System.Drawing.Point(89, 128);
            this.m_textBoxDescription.Multiline = true;
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.Size = new System.Drawing.Size(141, 50);
            this.m_textBoxDescription.TabIndex = 3;
            // 
            // m_textBoxName
            // 
            this.m_textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxName.Location = new System.Drawing.Point(89, 20);
            this.m_textBoxName.Name = "m_textBoxName";
            this.m_textBoxName.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxName.TabIndex = 1;
            // 
            // m_labelCount
            // 
            this.m_labelCount.AutoSize = true;
            this.m_labelCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCount.Location = new System.Drawing.Point(6, 104);
            this.m_labelCount.Name = "m_labelCount";
            this.m_labelCount.Size = new System.Drawing.Size(41, 12);
            this.m_labelCount.TabIndex = 10;
            this.m_labelCount.Text = "Count:";
            // 
            // m_labelObectDescription
            // 
            this.m_labelObectDescription.AutoSize = true;
            this.m_labelObectDescription.BackColor = System.Drawing.Color.Transparent;
            this.m_labelObectDescription.Location = new System.Drawing.Point(6, 128);
            this.m_labelObectDescription.Name = "m_labelObectDescription";
            this.m_labelObectDescription.Size = new System.Drawing.Size(77, 12);
            this.m_labelObectDescription.TabIndex = 2;
            this.m_labelObectDescription.Text = "Description:";
            // 
            // m_labelEndTime
            // 
            this.m_labelEndTime.AutoSize = true;
            this.m_labelEndTime.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndTime.Location = new System.Drawing.Point(6, 77);
            this.m_labelEndTime.Name = "m_labelEndTime";
            this.m_labelEndTime.Size = new System.Drawing.Size(53, 12);
            this.m_labelEndTime.TabIndex = 8;
            this.m_labelEndTime.Text = "EndTime:";
            // 
            // m_labelStartTime
            // 
            this.m_labelStartTime.AutoSize = true;
            this.m_labelStartTime.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartTime.Location = new System.Drawing.Point(6, 50);
            this.m_labelStartTime.Name = "m_labelStartTime";
            this.m_labelStartTime.Size = new System.Drawing.Size(65, 12);
            this.m_labelStartTime.TabIndex = 6;
            this.m_labelStartTime.Text = "StartTime:";
            // 
            // m_labelObjectName
            // 
            this.m_labelObjectName.AutoSize = true;
            this.m_labelObjectName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelObjectName.Location = new System.Drawing.Point(6, 23);
            this.m_labelObjectName.Name = "m_labelObjectName";
            this.m_labelObjectName.Size = new System.Drawing.Size(35, 12);
            this.m_labelObjectName.TabIndex = 0;
            this.m_labelObjectName.Text = "Name:";
            // 
            // m_textBoxWithButton
            // 
            this.m_textBoxWithButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButton.Description = global::SuperMap.Desktop.Properties.AssistanceResources.String__LabelSearchingLayer;
            this.m_textBoxWithButton.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FolderBrowserDialog;
            this.m_textBoxWithButton.Filter = global::SuperMap.Desktop.Properties.AssistanceResources.String_SpatialTemporalForm_saveFilter;
            this.m_textBoxWithButton.InitialDirectory = null;
            this.m_textBoxWithButton.Location = new System.Drawing.Point(89, 47);
            this.m_textBoxWithButton.MultiSelect = false;
            this.m_textBoxWithButton.Name = "m_textBoxWithButton";
            this.m_textBoxWithButton.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxWithButton.TabIndex = 3;
            this.m_textBoxWithButton.Title = "Open";
            // 
            // m_LabelFilePath
            // 
            this.m_LabelFilePath.AutoSize = true;
            this.m_LabelFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFilePath.Location = new System.Drawing.Point(6, 51);
            this.m_LabelFilePath.Name = "m_LabelFilePath";
            this.m_LabelFilePath.Size = new System.Drawing.Size(59, 12);
            this.m_LabelFilePath.TabIndex = 2;
            this.m_LabelFilePath.Text = "FilePath:";
            // 
            // m_buttonCanel
            // 
            this.m_buttonCanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCanel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCanel.Location = new System.Drawing.Point(711, 366);
            this.m_buttonCanel.Name = "m_buttonCanel";
            this.m_buttonCanel.Size = new System.Drawing.Size(81, 23);
            this.m_buttonCanel.TabIndex = 5;
            this.m_buttonCanel.Text = "Canel";
            this.m_buttonCanel.UseVisualStyleBackColor = true;
            // 
            // m_buttonSave
            // 
            this.m_buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSave.Location = new System.Drawing.Point(618, 366);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(81, 23);
            this.m_buttonSave.TabIndex = 4;
            this.m_buttonSave.Text = "Save";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            // 
            // m_uiCheckBoxCloseFormAfterEnd
            // 
            this.m_uiCheckBoxCloseFormAfterEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_uiCheckBoxCloseFormAfterEnd.AutoSize = true;
            this.m_uiCheckBoxCloseFormAfterEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxCloseFormAfterEnd.Location = new System.Drawing.Point(12, 366);
            this.m_uiCheckBoxCloseFormAfterEnd.Name = "m_uiCheckBoxCloseFormAfterEnd";
            this.m_uiCheckBoxCloseFormAfterEnd.Size = new System.Drawing.Size(102, 16);
            this.m_uiCheckBoxCloseFormAfterEnd.TabIndex = 3;
            this.m_uiCheckBoxCloseFormAfterEnd.Text = "CloseAfterEnd";
            this.m_uiCheckBoxCloseFormAfterEnd.UseVisualStyleBackColor = false;
            // 
            // m_uiGroupBoxPathSetting
            // 
            this.m_uiGroupBoxPathSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiGroupBoxPathSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_uiGroupBoxPathSetting.Controls.Add(this.m_TextBoxFileName);
            this.m_uiGroupBoxPathSetting.Controls.Add(this.m_LabelfileName);
            this.m_uiGroupBoxPathSetting.Controls.Add(this.m_textBoxWithButton);
            this.m_uiGroupBoxPathSetting.Controls.Add(this.m_LabelFilePath);
            this.m_uiGroupBoxPathSetting.Location = new System.Drawing.Point(556, 202);
            this.m_uiGroupBoxPathSetting.Name = "m_uiGroupBoxPathSetting";
            this.m_uiGroupBoxPathSetting.Size = new System.Drawing.Size(236, 158);
            this.m_uiGroupBoxPathSetting.TabIndex = 2;
            this.m_uiGroupBoxPathSetting.TabStop = false;
            this.m_uiGroupBoxPathSetting.Text = "PathSetting";
            // 
            // m_TextBoxFileName
            // 
            this.m_TextBoxFileName.Location = new System.Drawing.Point(89, 20);
            this.m_TextBoxFileName.Name = "m_TextBoxFileName";
            this.m_TextBoxFileName.Size = new System.Drawing.Size(141, 21);
            this.m_TextBoxFileName.TabIndex = 1;
            // 
            // m_LabelfileName
            // 
            this.m_LabelfileName.AutoSize = true;
            this.m_LabelfileName.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelfileName.Location = new System.Drawing.Point(6, 23);
            this.m_LabelfileName.Name = "m_LabelfileName";
            this.m_LabelfileName.Size = new System.Drawing.Size(59, 12);
            this.m_LabelfileName.TabIndex = 0;
            this.m_LabelfileName.Text = "FileName:";
            // 
            // m_spatialTemporalObjectControl
            // 
            this.m_spatialTemporalObjectControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                | System.Windows.Forms.AnchorStyles.Left)
                                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_spatialTemporalObjectControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_spatialTemporalObjectControl.Location = new System.Drawing.Point(9, 5);
            this.m_spatialTemporalObjectControl.Name = "m_spatialTemporalObjectControl";
            this.m_spatialTemporalObjectControl.Size = new System.Drawing.Size(541, 355);
            this.m_spatialTemporalObjectControl.TabIndex = 0;
            // 
            // SpatialTemporalObjectForm
            // 
            this.AcceptButton = this.m_buttonSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.m_buttonCanel;
            this.ClientSize = new System.Drawing.Size(804, 401);
            this.Controls.Add(this.m_uiGroupBoxPathSetting);
            this.Controls.Add(this.m_uiCheckBoxCloseFormAfterEnd);
            this.Controls.Add(this.m_buttonSave);
            this.Controls.Add(this.m_buttonCanel);
            this.Controls.Add(this.m_groupBoxFileInfo);
            this.Controls.Add(this.m_spatialTemporalObjectControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpatialTemporalObjectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SpatialTemporalObjectForm";
            this.m_groupBoxFileInfo.ResumeLayout(false);
            this.m_groupBoxFileInfo.PerformLayout();
            this.m_uiGroupBoxPathSetting.ResumeLayout(false);
            this.m_uiGroupBoxPathSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SpatialTemporalObjectControl m_spatialTemporalObjectControl;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFileInfo;
        private SuperMap.Desktop.UI.UITextBox m_textBoxCount;
        private SuperMap.Desktop.UI.UITextBox m_textBoxEndTime;
        private SuperMap.Desktop.UI.UITextBox m_textBoxStartTime;
        private SuperMap.Desktop.UI.UITextBox m_textBoxDescription;
        private SuperMap.Desktop.UI.UITextBox m_textBoxName;
        private SuperMap.Desktop.UI.UILabel m_labelCount;
        private SuperMap.Desktop.UI.UILabel m_labelEndTime;
        private SuperMap.Desktop.UI.UILabel m_labelStartTime;
        private SuperMap.Desktop.UI.UILabel m_labelObectDescription;
        private SuperMap.Desktop.UI.UILabel m_labelObjectName;
        private SuperMap.Desktop.UI.UIButton m_buttonCanel;
        private SuperMap.Desktop.UI.UIButton m_buttonSave;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxCloseFormAfterEnd;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButton;
        private SuperMap.Desktop.UI.UILabel m_LabelFilePath;
        private SuperMap.Desktop.UI.UIGroupBox m_uiGroupBoxPathSetting;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxFileName;
        private SuperMap.Desktop.UI.UILabel m_LabelfileName;
    }
}
