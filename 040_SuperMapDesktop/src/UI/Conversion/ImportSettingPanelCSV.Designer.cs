using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI.Conversion
{
    partial class ImportSettingPanelCSV
    {
        private IContainer components = null;

        private static string m_propertyNameSeparator = "Separator";
        private static string m_propertyNameFirstRowIsField = "FirstRowIsField";
        private static string m_propertyNameIsImportEmptyDataset = "IsImportEmptyDataset";
        private UILabel m_uiLabelSeparator;
        private UITextBox m_uiTextBoxSeparator;
        private UICheckBox m_uiCheckBoxFirstRowIsField;

        public ImportSettingPanelCSV()
            : base()
        {
            InitializeComponent();
            ProcessUIString(SuperMap.Desktop.Properties.ConversionResources.String_FormImportCSV_Text);
            RegistEvent();
        }

        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);

            try
            {
                this.m_uiLabelSeparator.Text = SuperMap.Desktop.Properties.ConversionResources.String_Label_Separator;
                this.m_uiCheckBoxFirstRowIsField.Text = SuperMap.Desktop.Properties.ConversionResources.String_ImportSettingPanel_Checkbox_FirstRowisField;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        protected override void RegistEvent()
        {
            base.RegistEvent();

            try
            {
                this.m_uiTextBoxSeparator.TextChanged += new EventHandler(m_uiTextBoxSeparator_TextChanged);

                this.m_uiCheckBoxFirstRowIsField.CheckedChanged += new EventHandler(m_uiCheckBoxFirstRowIsField_CheckedChanged);
                this.m_uiCheckBoxFirstRowIsField.CheckStateChanged += new EventHandler(m_uiCheckBoxFirstRowIsField_CheckStateChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        protected override void AddPropertyNamesToList()
        {
            base.AddPropertyNamesToList();

            try
            {
                this.m_propertyNames.AddRange(new string[] { m_propertyNameFirstRowIsField, m_propertyNameSeparator });

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            try
            {
                m_isFocus = false;

                if (this.m_uiTextBoxSeparator.Visible)
                {
                    object firstValue = this.m_propertiesFirst[m_propertyNameSeparator];
                    if (firstValue != null)
                    {
                        this.m_uiTextBoxSeparator.Enabled = true;
                        this.m_uiTextBoxSeparator.Text = firstValue.ToString();
                    }
                    else
                    {
                        this.m_uiTextBoxSeparator.Enabled = false;
                        this.m_uiTextBoxSeparator.Text = string.Empty;
                    }
                }

                this.UpdateCheckBox(this.m_uiCheckBoxFirstRowIsField, this.m_propertyAllSameFlags[m_propertyNameFirstRowIsField], this.m_propertiesFirst[m_propertyNameFirstRowIsField], false);
                
               
                foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                {
                    this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsImportEmptyDataset, true);
                }

                m_isFocus = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        private void m_uiCheckBoxFirstRowIsField_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    object value = this.m_uiCheckBoxFirstRowIsField.CheckState == CheckState.Checked;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameFirstRowIsField, value);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        private void m_uiCheckBoxFirstRowIsField_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    object value = this.m_uiCheckBoxFirstRowIsField.Checked;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameFirstRowIsField, value);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        private void m_uiTextBoxSeparator_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTextBoxSeparator.Focused)
                {
                    object value = this.m_uiTextBoxSeparator.Text;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameSeparator, value);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        #region 组件设计器生成的代码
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiLabelSeparator = new SuperMap.Desktop.UI.UILabel();
            this.m_uiTextBoxSeparator = new SuperMap.Desktop.UI.UITextBox();
            this.m_uiCheckBoxFirstRowIsField = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 47);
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
            this.m_labelEncodeType.Visible = false;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            this.m_comboBoxEncodeType.Visible = false;
            // 
            // m_uiComboBoxImportMode
            // 
            this.m_uiComboBoxImportMode.Size = new System.Drawing.Size(132, 20);
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiTextBoxSeparator);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxFirstRowIsField);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelSeparator);
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(3, 87);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 77);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelSeparator, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxFirstRowIsField, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiTextBoxSeparator, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 170);
            // 
            // m_comboBoxCharsetSource
            // 
            this.m_comboBoxCharsetSource.Size = new System.Drawing.Size(132, 20);
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(136, 262);
            this.m_uiTextBoxSourceFile1.Visible = false;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(457, 259);
            this.m_uiButtonProperty1.Visible = false;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(9, 265);
            this.m_uiLabelFilePath1.Visible = false;
            // 
            // m_uiLabelSeparator
            // 
            this.m_uiLabelSeparator.AutoSize = true;
            this.m_uiLabelSeparator.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelSeparator.Location = new System.Drawing.Point(263, 22);
            this.m_uiLabelSeparator.Name = "m_uiLabelSeparator";
            this.m_uiLabelSeparator.Size = new System.Drawing.Size(65, 12);
            this.m_uiLabelSeparator.TabIndex = 2;
            this.m_uiLabelSeparator.Text = "Separator:";
            // 
            // m_uiTextBoxSeparator
            // 
            this.m_uiTextBoxSeparator.Location = new System.Drawing.Point(397, 19);
            this.m_uiTextBoxSeparator.Name = "m_uiTextBoxSeparator";
            this.m_uiTextBoxSeparator.Size = new System.Drawing.Size(131, 21);
            this.m_uiTextBoxSeparator.TabIndex = 3;
            // 
            // m_uiCheckBoxFirstRowIsField
            // 
            this.m_uiCheckBoxFirstRowIsField.AutoSize = true;
            this.m_uiCheckBoxFirstRowIsField.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxFirstRowIsField.Location = new System.Drawing.Point(7, 48);
            this.m_uiCheckBoxFirstRowIsField.Name = "m_uiCheckBoxFirstRowIsField";
            this.m_uiCheckBoxFirstRowIsField.Size = new System.Drawing.Size(114, 16);
            this.m_uiCheckBoxFirstRowIsField.TabIndex = 4;
            this.m_uiCheckBoxFirstRowIsField.Text = "FirstRowIsField";
            this.m_uiCheckBoxFirstRowIsField.UseVisualStyleBackColor = false;
            // 
            // ImportSettingPanelCSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelCSV";
            this.Size = new System.Drawing.Size(540, 257);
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
        #endregion
    }
}
