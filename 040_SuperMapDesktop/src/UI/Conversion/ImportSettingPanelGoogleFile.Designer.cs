using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI.Conversion
{
    partial class ImportSettingPanelGoogleFile
    {
        private IContainer components = null;

        private static string m_propertyNameUnvisibleObjectIgnored = "UnvisibleObjectIgnored";
        private UICheckBox m_uiCheckBoxImportInvisibleObject;

        public ImportSettingPanelGoogleFile()
            : base()
        {
            InitializeComponent();
            InitializeComboBoxImportAsCAD();
            InitializeEncodeType();
            ProcessUIString(string.Empty);
            RegistEvent();
        }

        #region 属性

        public override DataFileInfo[] DataFileInfos
        {
            set
            {
                base.DataFileInfos = value;
                if (m_dataFileInfos != null && m_dataFileInfos.Count > 0)
                {
                    string headerText = string.Empty;
                    SuperMap.Data.Conversion.FileType type = m_dataFileInfos[0].TypeInfo.FileType;
                    switch (type)
                    {
                        case Data.Conversion.FileType.KML:
                            headerText = SuperMap.Desktop.Properties.ConversionResources.String_FormImportKML_Text;
                            break;
                        case Data.Conversion.FileType.KMZ:
                            headerText = SuperMap.Desktop.Properties.ConversionResources.String_FormImportKMZ_Text;
                            break;
                        default:
                            headerText = SuperMap.Desktop.Properties.ConversionResources.String_FormImportKML_Text;
                            break;
                    }
                    this.m_importSettingPanelHeader.Text = headerText;
                }
            }
        }

        #endregion
      
        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);

            try
            {
                this.m_uiCheckBoxImportInvisibleObject.Text = SuperMap.Desktop.Properties.ConversionResources.String_ImportVectorParamControl_CheckBoxUnvisibleObject;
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
                this.m_uiCheckBoxImportInvisibleObject.CheckedChanged += new EventHandler(m_uiCheckBoxImportAttributeInfo_CheckedChanged);
                this.m_uiCheckBoxImportInvisibleObject.CheckStateChanged += new EventHandler(m_uiCheckBoxImportAttributeInfo_CheckStateChanged);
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
                this.m_propertyNames.AddRange(new string[] { m_propertyNameUnvisibleObjectIgnored });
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
                if (this.m_uiCheckBoxImportInvisibleObject.Visible)
                {
                    this.UpdateCheckBox(this.m_uiCheckBoxImportInvisibleObject, this.m_propertyAllSameFlags[m_propertyNameUnvisibleObjectIgnored], this.m_propertiesFirst[m_propertyNameUnvisibleObjectIgnored], true);
                }
                m_isFocus = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        private void m_uiCheckBoxImportAttributeInfo_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    bool value = this.m_uiCheckBoxImportInvisibleObject.CheckState == CheckState.Unchecked;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameUnvisibleObjectIgnored, value);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }

        private void m_uiCheckBoxImportAttributeInfo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    bool value = !this.m_uiCheckBoxImportInvisibleObject.Checked;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameUnvisibleObjectIgnored, value);                       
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
            this.m_uiCheckBoxImportInvisibleObject = new SuperMap.Desktop.UI.UICheckBox();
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
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxImportInvisibleObject);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxImportInvisibleObject, 0);
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 191);
            this.m_uiGroupBoxSourceFile.TabIndex = 3;
            // 
            // m_comboBoxCharsetSource
            // 
            this.m_comboBoxCharsetSource.Size = new System.Drawing.Size(132, 20);
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(135, 277);
            this.m_uiTextBoxSourceFile1.Visible = false;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(456, 274);
            this.m_uiButtonProperty1.Visible = false;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(8, 280);
            this.m_uiLabelFilePath1.Visible = false;
            // 
            // m_uiCheckBoxImportInvisibleObject
            // 
            this.m_uiCheckBoxImportInvisibleObject.AutoSize = true;
            this.m_uiCheckBoxImportInvisibleObject.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxImportInvisibleObject.Location = new System.Drawing.Point(270, 21);
            this.m_uiCheckBoxImportInvisibleObject.Name = "m_uiCheckBoxImportInvisibleObject";
            this.m_uiCheckBoxImportInvisibleObject.Size = new System.Drawing.Size(150, 16);
            this.m_uiCheckBoxImportInvisibleObject.TabIndex = 3;
            this.m_uiCheckBoxImportInvisibleObject.Text = "ImportInvisibleObject";
            this.m_uiCheckBoxImportInvisibleObject.UseVisualStyleBackColor = false;
            // 
            // ImportSettingPanelGoogleFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelGoogleFile";
            this.Size = new System.Drawing.Size(540, 272);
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
