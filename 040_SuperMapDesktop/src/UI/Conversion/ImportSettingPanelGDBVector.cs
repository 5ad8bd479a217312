/*
 * Adds an "ignore attributes" option to the vector import settings panel. The constructor builds
 * the designer controls, then the encode types, the localized text and the event hooks, in that
 * order. UpdateControls loads the check box from the shared property values while m_isFocus is
 * false, so the change handlers skip the programmatic update. After that, a user edit writes the
 * IsAttributeIgnored property to the ImportSetting of every entry in m_dataFileInfos.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI.Conversion
{
    public partial class ImportSettingPanelGDBVector : ImportSettingPanelVectorBase
    {
        /// <summary>
        /// One key used for the flag lookups in UpdateControls, for SetProperty in both handlers
        /// and for the m_propertyNames entry; all of these use the same string.
        /// </summary>
        private static string m_propertyNameAttributeIsIgnored = "IsAttributeIgnored";

        public ImportSettingPanelGDBVector()
        {
            InitializeComponent();
            InitializeEncodeType();
            ProcessUIString(ConversionResources.String_FormImportFilterFileGDBVector_Text);
            // Runs after InitializeComponent because it subscribes to
            // m_uiCheckBoxIsAttributeIgnored, which is only created there.
            RegistEvent();
        }

        #region 界面切换
        /// <summary>
        /// 界面语言切换方法
        /// </summary>
        /// <param name="headerCaption"></param>
        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);
            try
            {
                // The designer text "IsAttributeIgnored" is replaced here by the localized
                // resource string.
                this.m_uiCheckBoxIsAttributeIgnored.Text = ConversionResources.String_ImportSettingPanel_Checkbox_IsAttributeIgnored;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region  事件注册
        /// <summary>
        /// 注册事件
        /// </summary>
        protected override void RegistEvent()
        {
            base.RegistEvent();
            try
            {
                // Both events are wired to handlers with the same body, so one click may write the
                // same value twice; the result per file is the same either way.
                this.m_uiCheckBoxIsAttributeIgnored.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxIsAttributeIgnored_CheckedChanged);
                this.m_uiCheckBoxIsAttributeIgnored.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxIsAttributeIgnored_CheckStateChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 数据更新

        /// <summary>
        /// 更新控件显示
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();
            try
            {
                // Clearing m_isFocus stops the CheckedChanged and CheckStateChanged handlers from
                // writing the value back to the settings while the check box is set from code.
                m_isFocus = false;
                // The all-same flag and the first file's value decide what the check box shows
                // when several files are selected.
                this.UpdateCheckBox(this.m_uiCheckBoxIsAttributeIgnored, this.m_propertyAllSameFlags[ImportSettingPanelGDBVector.m_propertyNameAttributeIsIgnored], this.m_propertiesFirst[ImportSettingPanelGDBVector.m_propertyNameAttributeIsIgnored], false);
                m_isFocus = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 控件事件
        private void m_uiCheckBoxIsAttributeIgnored_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // Only Checked maps to true; Unchecked and Indeterminate both give false. The
                    // result is boxed as object to suit SetProperty.
                    object isAttributeIgnored = this.m_uiCheckBoxIsAttributeIgnored.CheckState == System.Windows.Forms.CheckState.Checked ? true : false;
                    // Applies the value to every selected file; with an empty list, nothing
                    // changes.
                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, ImportSettingPanelGDBVector.m_propertyNameAttributeIsIgnored, isAttributeIgnored);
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
                    object isAttributeIgnored = this.m_uiCheckBoxIsAttributeIgnored.CheckState == System.Windows.Forms.CheckState.Checked ? true : false;
                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, ImportSettingPanelGDBVector.m_propertyNameAttributeIsIgnored, isAttributeIgnored);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        protected override void AddPropertyNamesToList()
        {
            base.AddPropertyNamesToList();
            try
            {
                // Appends the GDB-specific name after the base panel's names.
                m_propertyNames.AddRange(new List<string> { ImportSettingPanelGDBVector.m_propertyNameAttributeIsIgnored });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
