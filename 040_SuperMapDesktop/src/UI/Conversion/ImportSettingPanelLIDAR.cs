/*
 * Provides the import settings panel for LIDAR files, extending the vector panel with two options:
 * ignoring attributes, and importing as 3D through the dataset category combo box. UpdateControls
 * reads the first file's values and the all-same flags from the base class dictionaries and shows
 * them in the controls. While it does this, m_isFocus is false so the event handlers do not write
 * back. When the user changes a control, the handler writes the new value by property name into
 * the ImportSetting of every file in m_dataFileInfos through SetProperty.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 导入参数设置界面-LIDAR格式
    /// </summary>
    public partial class ImportSettingPanelLIDAR : ImportSettingPanelVectorBase
    {
        // 要使用的私有属性名称
        private static string m_propertyNameAttributeIsIgnored = "IsAttributeIgnored";
        /// <summary>
        /// These strings are the property names passed to SetProperty and the keys read from
        /// m_propertiesFirst and m_propertyAllSameFlags, and AddPropertyNamesToList registers them,
        /// so all three uses must stay identical.
        /// </summary>
        private static string m_propertyNameIsImportAs3D = "IsImportAs3D";

        public ImportSettingPanelLIDAR()
        {
            // This must run before ProcessUIString and RegistEvent, because both use the controls
            // it creates.
            InitializeComponent();

            InitializeEncodeType();

            ProcessUIString(ConversionResources.String_FormImportLIDAR_Text);

            // 注册事件
            RegistEvent();
        }

        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);

            try
            {
                // 用到的字符串资源文件，提取出来到一个region中。
                // 为了实现多语言本地化的兼容性，用到的字符串资源文件全部加到资源管理器中。然后引用资源管理器的字符串。
                m_uiCheckBoxIsAttributeIgnored.Text = ConversionResources.String_ImportSettingPanel_Checkbox_IsAttributeIgnored;
                m_uiCheckBoxIsImportAs3D.Text = ConversionResources.String_ImportSettingPanel_Checkbox_IsImportAs3D;
                m_comboBoxDatasetCategory.Text = "";
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        protected override void RegistEvent()
        {
            base.RegistEvent();
            try
            {
                // CheckedChanged and CheckStateChanged both write the same value, so one user
                // click stores the setting twice.
                m_uiCheckBoxIsAttributeIgnored.CheckedChanged += new EventHandler(m_uiCheckBoxIsAttributeIgnored_CheckedChanged);
                m_uiCheckBoxIsAttributeIgnored.CheckStateChanged += new EventHandler(m_uiCheckBoxIsAttributeIgnored_CheckStateChanged);
                m_comboBoxDatasetCategory.SelectedIndexChanged += new EventHandler(m_comboBoxDatasetCategory_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxDatasetCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is false while UpdateControls sets the selection in code, so showing a
                // value does not write it back to the files.
                if (m_isFocus)
                {
                    bool isImportAs3D = false;
                    // Only Dataset3D maps to true; any other selected category stores false for
                    // every file.
                    if (m_comboBoxDatasetCategory.SelectedCategory == DatasetCategory.Dataset3D)
                    {
                        isImportAs3D = true;
                    }
                    foreach (DataFileInfo fileInfo in m_dataFileInfos)
                    {
                        SetProperty(fileInfo.ImportSetting, m_propertyNameIsImportAs3D, isImportAs3D);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            try
            {
                // Example: if two files both have IsImportAs3D true, the all-same flag is true and
                // the combo shows Dataset3D. If one file has true and the other false, the combo
                // keeps its previous selection.
                m_isFocus = false;
                UpdateCheckBox(m_uiCheckBoxIsAttributeIgnored, m_propertyAllSameFlags[m_propertyNameAttributeIsIgnored], m_propertiesFirst[m_propertyNameAttributeIsIgnored], false);
                if (m_comboBoxDatasetCategory != null)
                {
                    object value = m_propertiesFirst[m_propertyNameIsImportAs3D];
                    if (m_propertyAllSameFlags[m_propertyNameIsImportAs3D])
                    {
                        // The cast assumes the stored value is a bool whenever all the files
                        // agree.
                        bool is3D = (bool)value;
                        if (is3D)
                        {
                            m_comboBoxDatasetCategory.SelectedCategory = DatasetCategory.Dataset3D;
                        }
                        else
                        {
                            m_comboBoxDatasetCategory.SelectedCategory = DatasetCategory.Dataset2D;
                        }
                    }
                }
                // If an exception is thrown before this line, m_isFocus stays false and user edits
                // are ignored until UpdateControls next completes.
                m_isFocus = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsAttributeIgnored_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // An indeterminate check state counts as false here.
                    object value = m_uiCheckBoxIsAttributeIgnored.CheckState == CheckState.Checked;
                    foreach (DataFileInfo fileInfo in m_dataFileInfos)
                    {
                        SetProperty(fileInfo.ImportSetting, m_propertyNameAttributeIsIgnored, value);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsAttributeIgnored_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    object value = m_uiCheckBoxIsAttributeIgnored.CheckState == CheckState.Checked;
                    foreach (DataFileInfo fileInfo in m_dataFileInfos)
                    {
                        SetProperty(fileInfo.ImportSetting, m_propertyNameAttributeIsIgnored, value);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加当前参数面板有用的属性名，便于导入时获得导入参数类型
        /// </summary>
        protected override void AddPropertyNamesToList()
        {
            base.AddPropertyNamesToList();

            try
            {
                // Base names are added first, so these two are listed after the vector properties.
                m_propertyNames.AddRange(new string[] { 
                m_propertyNameAttributeIsIgnored,
                m_propertyNameIsImportAs3D,
                });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }

}
