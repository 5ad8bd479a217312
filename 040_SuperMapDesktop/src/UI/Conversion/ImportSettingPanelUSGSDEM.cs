/*
 * Settings panel for importing USGS DEM files. It extends the raster import panel with a
 * pyramid-building checkbox and an ignore-mode combo box with an ignore-values button; the
 * designer layout starts the ignore-setting group and its controls hidden. UpdateControls copies
 * the shared values (m_propertiesFirst, m_propertyAllSameFlags) into the controls with m_isFocus
 * cleared. The event handlers then write each user edit into the ImportSetting of every entry in
 * m_dataFileInfos through SetProperty. AddPropertyNamesToList adds the three property keys this
 * panel edits.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using SuperMap.Desktop.Properties;
using SuperMap.Data.Conversion;
using SuperMap.Data;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 导入USGSDEM数据集控件
    /// </summary>
    public partial class ImportSettingPanelUSGSDEM : ImportSettingPanelRasterBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ImportSettingPanelUSGSDEM()
        {
            // InitializeComponent must run first because it creates the fields that RegistEvent
            // later subscribes to.
            InitializeComponent();
            InitializeDatasetType();
            InitializeGRIDEncodeType();
            // The override sets the base header caption, then replaces the designer placeholder
            // texts with localized resource strings.
            ProcessUIString(ConversionResources.String_FormImportUSGSDEM_Text);
            // Handlers are attached last, so nothing done during construction reaches the import
            // settings through them.
            RegistEvent();
        }

        protected override void UpdateControls()
        {
            // The base panel refreshes its own controls before this panel's extra controls are
            // filled in.
            base.UpdateControls();
            try
            {
                // While m_isFocus is false, the handlers below ignore the programmatic changes
                // made here instead of writing them back to every file; it is set true again at
                // the end of the try block.
                m_isFocus = false;
                // Passes whether all selected files agree on IsPyramidBuilt and the first file's
                // value; UpdateCheckBox decides how that pair is shown.
                UpdateCheckBox(m_uiCheckBoxIsPyramidBuilt, m_propertyAllSameFlags[m_propertyNameIsPyramidBuilt], m_propertiesFirst[m_propertyNameIsPyramidBuilt], false);
                if (m_uiComboBoxIgnoreMode != null)
                {
                    object propertyValue = m_propertiesFirst[m_propertyNameIgnoreMode];
                    // When the files disagree on IgnoreMode, the combo box is left exactly as it
                    // was.
                    if (m_propertyAllSameFlags[m_propertyNameIgnoreMode])
                    {
                        // A shared null mode disables the combo box and clears its selection;
                        // otherwise the value is cast to IgnoreMode, and a value of another type
                        // throws into the catch below.
                        if (propertyValue != null)
                        {
                            m_uiComboBoxIgnoreMode.Enabled = true;
                            m_uiComboBoxIgnoreMode.SelectedImportMode = (IgnoreMode)propertyValue;
                        }
                        else
                        {
                            m_uiComboBoxIgnoreMode.Enabled = false;
                            m_uiComboBoxIgnoreMode.SelectedItem = null;
                        }
                    }
                }
                m_isFocus = true;
            }
            catch (Exception ex)
            {
                // Failures are only logged as a stack trace to the application output and are not
                // rethrown, so the panel stays open.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);
            try
            {
                this.m_uiCheckBoxIsPyramidBuilt.Text = ConversionResources.String_ImportImageGridParamContro_CheckBoxIsPyramidBuilt;
                this.m_uiGroupBoxIgnoreSetting.Text = ConversionResources.String_ImportSettingRasterSetting_GroupBoxIgnoreSetting;
                this.m_uiLabelIgnoreMode.Text = ConversionResources.String_ImportSettingRasterSetting_LabelIgnoreMode;
                this.m_uiLabelIgnoreValues.Text = ConversionResources.String_ImportSettingRasterSetting_LabelIgnoreValues;
                this.m_uiButtonIgnoreValues.Text = ConversionResources.String_ImportSettingRasterSetting_ButtonIgnoreValues;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The base subscriptions are made first; each handler below writes only while m_isFocus is
        /// true.
        /// </summary>
        protected override void RegistEvent()
        {
            base.RegistEvent();
            try
            {
                m_uiCheckBoxIsPyramidBuilt.CheckStateChanged += new System.EventHandler(m_uiCheckBoxIsPyramidBuilt_CheckStateChanged);
                m_uiCheckBoxIsPyramidBuilt.CheckedChanged += new EventHandler(m_uiCheckBoxIsPyramidBuilt_CheckedChanged);
                m_uiComboBoxIgnoreMode.SelectedIndexChanged += new System.EventHandler(m_uiComboBoxIgnoreMode_SelectedIndexChanged);
                m_uiButtonIgnoreValues.Click += new EventHandler(m_uiButtonIgnoreValues_Click);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The first file's IgnoreValues is the starting point for the dialog; if it is null the
        /// click does nothing.
        /// </summary>
        private void m_uiButtonIgnoreValues_Click(object sender, EventArgs e)
        {
            try
            {
                object propertyValue = m_propertiesFirst[m_propertyNameIgnoreValues];
                if (propertyValue != null)
                {
                    // The stored value must be a double[]; any other type throws
                    // InvalidCastException, which is logged.
                    double[] ignoreVlaues = (double[])propertyValue;
                    _FormImportSettingIgnoreValues formIgnoreValues = new _FormImportSettingIgnoreValues();
                    formIgnoreValues.IgnoreVlaues = ignoreVlaues;
                    // Only an OK result applies the edited array; cancelling leaves every file's
                    // settings unchanged.
                    if (formIgnoreValues.ShowDialog(this) == DialogResult.OK)
                    {
                        propertyValue = formIgnoreValues.IgnoreVlaues;
                        foreach (DataFileInfo dataFile in m_dataFileInfos)
                        {
                            SetProperty(dataFile.ImportSetting, m_propertyNameIgnoreValues, propertyValue);
                            // Keeps the cached first value in step with what was just written, so
                            // the next click opens with the new array.
                            m_propertiesFirst[m_propertyNameIgnoreValues] = propertyValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiComboBoxIgnoreMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // The mode comes from the control's typed SelectedImportMode property rather
                    // than from SelectedItem.
                    IgnoreMode ignoreMode = this.m_uiComboBoxIgnoreMode.SelectedImportMode;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameIgnoreMode, ignoreMode);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsPyramidBuilt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // Only Checked counts as true. An Indeterminate box, such as one showing files
                    // that disagree, writes false to every file.
                    object propertyValue = this.m_uiCheckBoxIsPyramidBuilt.CheckState == CheckState.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameIsPyramidBuilt, propertyValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiCheckBoxIsPyramidBuilt_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // Same rule as the CheckedChanged handler: CheckState.Checked gives true, and
                    // both Unchecked and Indeterminate give false.
                    object propertyValue = this.m_uiCheckBoxIsPyramidBuilt.CheckState == CheckState.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameIsPyramidBuilt, propertyValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void AddPropertyNamesToList()
        {
            base.AddPropertyNamesToList();
            try
            {
                // These keys follow whatever names the base panel added.
                m_propertyNames.AddRange(new string[] { m_propertyNameIsPyramidBuilt, m_propertyNameIgnoreMode, m_propertyNameIgnoreValues });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// These strings index m_propertiesFirst and m_propertyAllSameFlags and are passed to
        /// SetProperty as the property name, so each one must match in all three places.
        /// </summary>
        private static readonly string m_propertyNameIsPyramidBuilt = "IsPyramidBuilt";
        private static readonly string m_propertyNameIgnoreMode = "IgnoreMode";
        private static readonly string m_propertyNameIgnoreValues = "IgnoreValues";
    }
}
