/*
 * Adds one SHP-specific setting, whether attribute data is ignored, to the shared vector import
 * panel. The panel shows it as a "keep attributes" checkbox. AddPropertyNamesToList registers the
 * property name, UpdateControls copies the stored value onto the checkbox, and the two checkbox
 * handlers write the inverted check back into every selected file's import setting. The m_isFocus
 * flag separates these directions, so refreshing the checkbox from the settings does not write
 * back into them.
 */
namespace SuperMap.Desktop.UI.Conversion
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Desktop.Properties;
    using Application = SuperMap.Desktop.Application;

    /// <summary>
    /// <para type="description">
    /// Shp 导入设置面板类。该面板为导入工作空间中的 Shp 数据时的设置面板。
    /// </para>
    /// <para type="language">
    /// Shp import setting panel.
    /// </para>
    /// </summary>
    public partial class ImportSettingPanelSHP : ImportSettingPanelVectorBase
    {
        /// <summary>
        /// Used both as the lookup key in the panel's property tables and as the property name
        /// passed to SetProperty, so it must match the import setting's property exactly.
        /// </summary>
        private static string m_propertyNameIsAttributeIgnored = "IsAttributeIgnored";

        /// <summary>
        /// <para type="description">
        /// 构造函数。
        /// </para>
        /// </summary>
        public ImportSettingPanelSHP()
        {
            // Must run before the later calls, because they use the checkbox it creates.
            InitializeComponent();
            InitializeEncodeType();
            this.ProcessUIString(ConversionResources.String_FormImportSHP_Text);
            // Runs last, so the handlers are attached only after the controls and texts are set
            // up.
            this.RegistEvent();
        }

        /// <summary>
        /// <para type="description">
        /// 将界面上的固定字符串绑定到资源文件。
        /// </para>
        /// </summary>
        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);
            try
            {
                // Resource lookup errors are caught and logged to the application output rather
                // than stopping construction.
                this.m_uiCheckBoxImportAttributeInfo.Text = ConversionResources.String_ImportSettingPanel_Checkbox_KeepAttrib;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// <para type="description">
        /// 增加 Shp 特殊属性名字到信息列表.
        /// </para>
        /// </summary>
        protected override void AddPropertyNamesToList()
        {
            base.AddPropertyNamesToList();
            try
            {
                // Appends the name after the base names, so the base's per-property bookkeeping
                // also covers IsAttributeIgnored.
                this.m_propertyNames.AddRange(new List<string> { m_propertyNameIsAttributeIgnored });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// <para type="description">
        /// 更新相关的控件的状态和显示。
        /// </para>
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();
            try
            {
                // While this is false, both checkbox handlers skip writing, so any check change
                // made during the refresh is not pushed back to the import settings.
                this.m_isFocus = false;
                //额外属性忽略
                if (this.m_uiCheckBoxImportAttributeInfo.Visible)
                {
                    // Passes the values stored under the property name in the two tables; if a
                    // lookup throws, the catch below logs it and m_isFocus stays false.
                    this.UpdateCheckBox(this.m_uiCheckBoxImportAttributeInfo, this.m_propertyAllSameFlags[m_propertyNameIsAttributeIgnored], this.m_propertiesFirst[m_propertyNameIsAttributeIgnored], true);
                }

                // Re-enables the handlers only after the refresh succeeds.
                this.m_isFocus = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// <para type="description">
        /// 注册相关控件的事件。
        /// </para>
        /// </summary>
        protected override void RegistEvent()
        {
            base.RegistEvent();
            try
            {
                //导入额外属性相关事件
                this.m_uiCheckBoxImportAttributeInfo.CheckedChanged += new EventHandler(m_uiCheckBoxImportAttributeInfo_CheckedChanged);
                this.m_uiCheckBoxImportAttributeInfo.CheckStateChanged += new EventHandler(m_uiCheckBoxImportAttributeInfo_CheckStateChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 忽略属性Checkbox勾选变化
        /// </summary>
        private void m_uiCheckBoxImportAttributeInfo_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // The checkbox means "keep attributes", so its value is inverted: checked
                    // gives IsAttributeIgnored false, unchecked gives true.
                    bool isIgnored = !this.m_uiCheckBoxImportAttributeInfo.Checked;
                    // Every file in m_dataFileInfos gets the same value; an empty list writes
                    // nothing.
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsAttributeIgnored, isIgnored);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 忽略属性Checkbox勾选变化
        /// </summary>
        private void m_uiCheckBoxImportAttributeInfo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // Computes the same inverted value from CheckState; only Unchecked counts as
                    // ignoring attributes.
                    bool isIgnored = this.m_uiCheckBoxImportAttributeInfo.CheckState == CheckState.Unchecked;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsAttributeIgnored, isIgnored);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
