/*
 * Builds the AutoCAD (DWG/DXF) import settings panel and links its conversion-parameter controls
 * to the ImportSetting of every selected data file. Setting DataFileInfos picks the panel title
 * from the first file's type. UpdateControls fills the controls from the values the files share:
 * it clears m_isFocus first, so the change handlers it triggers do not write back, and sets it
 * again at the end. After that, each user change to a check box or the curve-segment box is
 * written through SetProperty to every file's ImportSetting, using the property-name strings
 * declared below. Four of the boxes store the inverse of their checked state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using ConversionResources = SuperMap.Desktop.Properties.ConversionResources;

namespace SuperMap.Desktop.UI.Conversion
{
    public partial class ImportSettingPanelAutoCADFile : ImportSettingPanelVectorBase
    {
        #region 成员列表

        /// <summary>
        /// Each name is used twice: as the key into m_propertyAllSameFlags and m_propertiesFirst in
        /// UpdateControls, and as the property name passed to SetProperty on each file's
        /// ImportSetting.
        /// </summary>
        private static string m_propertyNameCurveSegment = "CurveSegment";
        private static string m_propertyNameImportingByLayer = "ImportingByLayer";
        private static string m_propertyNameImportingInvisibleLayer = "ImportingInvisibleLayer";
        private static string m_propertyNameKeepingParametricPart = "KeepingParametricPart";
        private static string m_propertyNameImportingBlockAsPoint = "ImportingBlockAsPoint";
        private static string m_propertyNameIsBlockAttributeIgnored = "IsBlockAttributeIgnored";
        private static string m_propertyNameIsLWPLineWidthIgnored = "IsLWPLineWidthIgnored";
        private static string m_propertyNameImportingExternalData = "ImportingExternalData";
        /// <summary>
        /// The setting behind m_checkBoxImportAs3D. It is written as the box's checked state, not
        /// inverted.
        /// </summary>
        private static string m_propertyNameIsIsImportAs3D = "IsImportAs3D";
        /// <summary>
        /// No control is bound to this name. It is written only by the external-data handlers,
        /// always with the same value as ImportingExternalData. It is added to the property list,
        /// but UpdateControls never reads it.
        /// </summary>
        private static string m_propertyNameImportingXRecord = "ImportingXRecord";
        #endregion

        #region 构造函数与初始化

        /// <summary>
        /// 构造方法
        /// </summary>
        public ImportSettingPanelAutoCADFile()
        {
            // Must run first: the calls below and the event registration touch controls that
            // InitializeComponent creates.
            InitializeComponent();

            // 初始化导入为数据集控件
            InitializeComboBoxImportAsCAD();
            // 初始化字符集编码控件
            InitializeEncodeType();

            // 处理界面上字符串，实现资源化
            ProcessUIString(string.Empty);
            // Handlers are attached only after ProcessUIString has set the localized texts, so
            // those text changes cannot reach a handler and alter any import setting.
            RegistEvent();
        }

        #endregion

        #region 属性

        /// <summary>
        /// Only the setter is overridden, so reading the property still goes through the base
        /// class.
        /// </summary>
        public override DataFileInfo[] DataFileInfos
        {
            set
            {
                // The base setter runs first, and the code below reads m_dataFileInfos after it,
                // not the value passed in.
                base.DataFileInfos = value;
                // With a null or empty list, the header keeps whatever text it had before.
                if (this.m_dataFileInfos != null && this.m_dataFileInfos.Count > 0)
                {
                    // 根据设置对象 的类型判断面板的标题
                    String title = String.Empty;
                    // Only the first file decides the title. For a selection of a DXF file
                    // followed by a DWG file, the header shows the DXF title.
                    FileType fileType = this.m_dataFileInfos[0].TypeInfo.FileType;
                    switch (fileType)
                    {
                        case FileType.DXF:
                            title = ConversionResources.String_FormImportDXF_Text;
                            break;

                        // Any file type other than DXF, not only DWG, falls through to the DWG
                        // title.
                        case FileType.DWG:
                        default:
                            title = ConversionResources.String_FormImportDWG_Text;
                            break;
                    }
                    this.m_importSettingPanelHeader.Text = title;
                }
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Calls the base version first, then sets this panel's own labels and check-box captions
        /// from ConversionResources, overwriting the designer's English defaults. headerCaption is
        /// only passed on to the base.
        /// </summary>
        protected override void ProcessUIString(string headerCaption)
        {
            try
            {
                /* 
                 * 说明：
                 * 类型相同的控件中，不能使用控件.Tag = 控件.Text进行去重复处理，
                 * 或者在注册事件之前进行控件背景色设置或其它处理;
                 * 因为控件.Text的修改会导致是否失去焦点事件的触发，而此时事件并没有注册
                 */
                base.ProcessUIString(headerCaption);
                m_uiLabelCurveSegment.Text = ConversionResources.String_ImportVectorParamControl_LabelCurveSegment;
                m_uiCheckBoxByLayer.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxByLayer;
                m_uiCheckBoxInvisibleLayer.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxUnvisibleLayer;
                m_checkBoxKeepingParametricPart.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxKeepingParametricPart;
                m_uiCheckBoxBlockAsPoint.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxBlockAsPoint;
                m_uiCheckBoxBlockAttribute.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxBlockAttribute;
                m_uiCheckBoxKeepLWPWidth.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxLWPLineWidth;
                m_uiCheckBoxExternalData.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxExternalData;
                m_checkBoxImportAs3D.Text = ConversionResources.String_ImportSettingPanel_Checkbox_IsImportAs3D;
            }
            catch (System.Exception ex)
            {
                // Failures are not rethrown: the exception's stack trace is written to the
                // application's output as an Exception entry. The methods below handle errors the
                // same way.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Each check box gets both a CheckedChanged and a CheckStateChanged handler, and the two
        /// compute the same value. A click on a two-state box raises both events, so each setting
        /// is written twice with the same value.
        /// </summary>
        protected override void RegistEvent()
        {
            try
            {
                // The base registration runs first so that the inherited controls are wired before
                // this panel's own controls.
                base.RegistEvent();
                // 曲线段事件
                this.m_uiTextBoxCurveSegment.TextChanged += new System.EventHandler(this.m_uiTextBoxCurveSegment_TextChanged);
                // 按图层导入
                this.m_uiCheckBoxByLayer.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxByLayer_CheckedChanged);
                this.m_uiCheckBoxByLayer.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxByLayer_CheckStateChanged);
                // 导入非可见层
                this.m_uiCheckBoxInvisibleLayer.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxInvisibleLayer_CheckedChanged);
                this.m_uiCheckBoxInvisibleLayer.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxInvisibleLayer_CheckStateChanged);
                // 忽略块属性
                this.m_uiCheckBoxBlockAttribute.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxBlockAttribute_CheckedChanged);
                this.m_uiCheckBoxBlockAttribute.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxBlockAttribute_CheckStateChanged);
                // 忽略LWP线宽
                this.m_uiCheckBoxKeepLWPWidth.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxKeepLWPWidth_CheckedChanged);
                this.m_uiCheckBoxKeepLWPWidth.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxKeepLWPWidth_CheckStateChanged);
                // 块图元统一用点图元表示
                this.m_uiCheckBoxBlockAsPoint.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxBlockAsPoint_CheckedChanged);
                this.m_uiCheckBoxBlockAsPoint.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxBlockAsPoint_CheckStateChanged);
                // 导入时保留几何参数化信息
                this.m_checkBoxKeepingParametricPart.CheckedChanged += new System.EventHandler(this.m_checkBoxKeepingParametricPart_CheckedChanged);
                this.m_checkBoxKeepingParametricPart.CheckStateChanged += new System.EventHandler(this.m_checkBoxKeepingParametricPart_CheckStateChanged);
                // 扩展数据
                this.m_uiCheckBoxExternalData.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxExternalData_CheckedChanged);
                this.m_uiCheckBoxExternalData.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxExternalData_CheckStateChanged);
                // "是否导入三维实体" 
                this.m_checkBoxImportAs3D.CheckedChanged += new System.EventHandler(this.m_checkBoxImportAs3D_CheckedChanged);
                this.m_checkBoxImportAs3D.CheckStateChanged += new System.EventHandler(this.m_checkBoxImportAs3D_CheckStateChanged);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds this panel's ten property names after the base class's names. UpdateControls later
        /// looks up m_propertyAllSameFlags and m_propertiesFirst by these same strings.
        /// </summary>
        protected override void AddPropertyNamesToList()
        {
            try
            {
                base.AddPropertyNamesToList();

                m_propertyNames.AddRange(new string[]{
                    m_propertyNameCurveSegment,          // CurveSegment     
                    m_propertyNameImportingByLayer,      // ImportingByLayer     
                    m_propertyNameImportingInvisibleLayer,   // ImportingInvisibleLayer  
                    m_propertyNameKeepingParametricPart, // KeepingParametricPart 
                    m_propertyNameImportingBlockAsPoint, // ImportingBlockAsPoint     
                    m_propertyNameIsBlockAttributeIgnored,   // IsBlockAttributeIgnored  
                    m_propertyNameIsLWPLineWidthIgnored,     // IsLWPLineWidthIgnored     
                    m_propertyNameImportingExternalData,     // ImportingExternalData     
                    m_propertyNameImportingXRecord,           // ImportingXRecord     
                    m_propertyNameIsIsImportAs3D          //  实体导入
                });
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Refreshes every control from the current files. A setting is shown as a value only when
        /// all files agree on it, and it is taken from the first file's value.
        /// </summary>
        protected override void UpdateControls()
        {
            try
            {
                base.UpdateControls();
                // While this is false, every check-box handler returns without writing. The check
                // states assigned below therefore do not travel back into the files' settings.
                this.m_isFocus = false;

                // 曲线段设置可见时更新
                if (this.m_uiTextBoxCurveSegment.Visible)
                {
                    // Three cases. If all files share a null value, the box is disabled and blank.
                    // If they share a value, for example 5, it is enabled and shows "5". If the
                    // files differ, it is enabled but blank.
                    if (this.m_propertyAllSameFlags[m_propertyNameCurveSegment])
                    {
                        object curveSegment = m_propertiesFirst[m_propertyNameCurveSegment];
                        if (curveSegment == null)
                        {
                            this.m_uiTextBoxCurveSegment.Enabled = false;
                            this.m_uiTextBoxCurveSegment.Text = String.Empty;
                        }
                        else
                        {
                            this.m_uiTextBoxCurveSegment.Enabled = true;
                            this.m_uiTextBoxCurveSegment.Text = curveSegment.ToString();
                        }
                    }
                    else
                    {
                        // Left blank and editable, so typing a number writes that one value to
                        // every file.
                        this.m_uiTextBoxCurveSegment.Enabled = true;
                        this.m_uiTextBoxCurveSegment.Text = String.Empty;
                    }
                }

                // The last argument is true for exactly the four boxes whose handlers store the
                // inverted checked state: by layer, block as point, LWP width and block attribute.
                // It is false for the others.
                this.UpdateCheckBox(this.m_uiCheckBoxByLayer, this.m_propertyAllSameFlags[m_propertyNameImportingByLayer], m_propertiesFirst[m_propertyNameImportingByLayer], true);
                this.UpdateCheckBox(this.m_uiCheckBoxInvisibleLayer, this.m_propertyAllSameFlags[m_propertyNameImportingInvisibleLayer], m_propertiesFirst[m_propertyNameImportingInvisibleLayer], false);
                this.UpdateCheckBox(this.m_checkBoxKeepingParametricPart, this.m_propertyAllSameFlags[m_propertyNameKeepingParametricPart], m_propertiesFirst[m_propertyNameKeepingParametricPart], false);
                this.UpdateCheckBox(this.m_uiCheckBoxBlockAsPoint, this.m_propertyAllSameFlags[m_propertyNameImportingBlockAsPoint], m_propertiesFirst[m_propertyNameImportingBlockAsPoint], true);
                this.UpdateCheckBox(this.m_uiCheckBoxKeepLWPWidth, this.m_propertyAllSameFlags[m_propertyNameIsLWPLineWidthIgnored], 
                    
                    m_propertiesFirst[m_propertyNameIsLWPLineWidthIgnored], true);
                this.UpdateCheckBox(this.m_uiCheckBoxExternalData, this.m_propertyAllSameFlags[m_propertyNameImportingExternalData], m_propertiesFirst[m_propertyNameImportingExternalData], false);
                this.UpdateCheckBox(this.m_checkBoxImportAs3D, this.m_propertyAllSameFlags[m_propertyNameIsIsImportAs3D], m_propertiesFirst[m_propertyNameIsIsImportAs3D], false);
                // The block-attribute box is filled from settings only when every file has the
                // same ImportingAsCAD value and that value is true. Otherwise the box is unchecked
                // and disabled.
                if (this.m_propertyAllSameFlags[ImportSettingPanelVectorBase.m_propertyNameImportingAsCAD])
                {
                    // The value is unboxed directly, so it must hold a bool whenever all files
                    // agree on it.
                    if ((bool)m_propertiesFirst[ImportSettingPanelVectorBase.m_propertyNameImportingAsCAD])
                    {
                        this.UpdateCheckBox(this.m_uiCheckBoxBlockAttribute, this.m_propertyAllSameFlags[m_propertyNameIsBlockAttributeIgnored], m_propertiesFirst[m_propertyNameIsBlockAttributeIgnored], true);
                    }
                    else
                    {
                        // This runs while m_isFocus is false, so the resulting CheckState events
                        // do not write IsBlockAttributeIgnored.
                        this.m_uiCheckBoxBlockAttribute.CheckState = CheckState.Unchecked;
                        this.m_uiCheckBoxBlockAttribute.Enabled = false;
                    }
                }
                else
                {
                    this.m_uiCheckBoxBlockAttribute.CheckState = CheckState.Unchecked;
                    this.m_uiCheckBoxBlockAttribute.Enabled = false;
                }
                // From here on, user changes reach the handlers again.
                this.m_isFocus = true;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 事件处理

        /// <summary>
        /// After the base handling, keeps the block-attribute box and IsBlockAttributeIgnored in
        /// line with the chosen dataset type. This happens only outside UpdateControls, because
        /// m_isFocus must be true.
        /// </summary>
        protected override void m_uiComboBoxImportAsCAD_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                base.m_uiComboBoxImportAsCAD_SelectedIndexChanged(sender, e);
                if (this.m_isFocus)
                {
                    // The box is enabled only when the selected dataset type is CAD.
                    bool isEnable = ((DatasetType)this.m_uiComboBoxImportAsCAD.SelectedDatasetType) == DatasetType.CAD;
                    if (this.m_uiCheckBoxBlockAttribute != null)
                    {
                        if (isEnable)
                        {
                            this.m_uiCheckBoxBlockAttribute.Enabled = true;
                            // Stored inverted, as in the box's own handlers: a checked box writes
                            // false and an unchecked box writes true, to every file.
                            bool check = !(this.m_uiCheckBoxBlockAttribute.CheckState == CheckState.Checked);
                            foreach (DataFileInfo dataFile in m_dataFileInfos)
                            {
                                SetProperty(dataFile.ImportSetting, m_propertyNameIsBlockAttributeIgnored, check);
                            }
                        }
                        else
                        {
                            // With m_isFocus true, unchecking a checked box fires the box's own
                            // handlers, which write true to every file. The loop below then
                            // overwrites that with null, so it must stay after this assignment.
                            this.m_uiCheckBoxBlockAttribute.CheckState = CheckState.Unchecked;
                            this.m_uiCheckBoxBlockAttribute.Enabled = false;
                            foreach (DataFileInfo dataFile in m_dataFileInfos)
                            {
                                SetProperty(dataFile.ImportSetting, m_propertyNameIsBlockAttributeIgnored, null);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes whether the 3D box is checked to IsIsImportAs3D for every selected file, only
        /// outside UpdateControls.
        /// </summary>
        private void m_checkBoxImportAs3D_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = m_checkBoxImportAs3D.CheckState == CheckState.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameIsIsImportAs3D, check);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same effect as the CheckStateChanged handler above, read from Checked instead of
        /// CheckState.
        /// </summary>
        private void m_checkBoxImportAs3D_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = m_checkBoxImportAs3D.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameIsIsImportAs3D, check);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// One box drives two settings: ImportingExternalData and ImportingXRecord both receive the
        /// checked state for every file.
        /// </summary>
        private void m_uiCheckBoxExternalData_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxExternalData.CheckState == CheckState.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameImportingExternalData, check);
                        SetProperty(dataFile.ImportSetting, m_propertyNameImportingXRecord, check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Repeats the CheckStateChanged handler's two writes, using Checked.
        /// </summary>
        private void m_uiCheckBoxExternalData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxExternalData.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameImportingExternalData, check);
                        SetProperty(dataFile.ImportSetting, m_propertyNameImportingXRecord, check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Not inverted: a checked box writes true to KeepingParametricPart for every file. This
        /// handler reads Checked, and its CheckedChanged partner reads CheckState; the two agree
        /// for a two-state box.
        /// </summary>
        private void m_checkBoxKeepingParametricPart_CheckStateChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_checkBoxKeepingParametricPart.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameKeepingParametricPart, check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the same value as the handler above.
        /// </summary>
        private void m_checkBoxKeepingParametricPart_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = (this.m_checkBoxKeepingParametricPart.CheckState == CheckState.Checked);
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameKeepingParametricPart, check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inverted: checking the box writes false to ImportingBlockAsPoint for every file, and
        /// unchecking it writes true.
        /// </summary>
        private void m_uiCheckBoxBlockAsPoint_CheckStateChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxBlockAsPoint.CheckState == CheckState.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameImportingBlockAsPoint, !check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same inverted write as the CheckStateChanged handler above.
        /// </summary>
        private void m_uiCheckBoxBlockAsPoint_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxBlockAsPoint.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameImportingBlockAsPoint, !check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inverted: a checked box sets IsBlockAttributeIgnored to false, and an unchecked box sets
        /// it to true. This matches the value the dataset-type handler computes.
        /// </summary>
        private void m_uiCheckBoxBlockAttribute_CheckStateChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxBlockAttribute.CheckState == CheckState.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameIsBlockAttributeIgnored, !check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Repeats the inverted write above from Checked.
        /// </summary>
        private void m_uiCheckBoxBlockAttribute_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxBlockAttribute.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameIsBlockAttributeIgnored, !check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inverted: checking the box writes false to IsLWPLineWidthIgnored, and unchecking it
        /// writes true.
        /// </summary>
        private void m_uiCheckBoxKeepLWPWidth_CheckStateChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxKeepLWPWidth.CheckState == CheckState.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameIsLWPLineWidthIgnored, !check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same inverted write as above.
        /// </summary>
        private void m_uiCheckBoxKeepLWPWidth_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxKeepLWPWidth.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameIsLWPLineWidthIgnored, !check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Not inverted: the checked state goes straight to ImportingInvisibleLayer for every file.
        /// </summary>
        private void m_uiCheckBoxInvisibleLayer_CheckStateChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxInvisibleLayer.CheckState == CheckState.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameImportingInvisibleLayer, check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same direct write as the CheckStateChanged handler.
        /// </summary>
        private void m_uiCheckBoxInvisibleLayer_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxInvisibleLayer.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameImportingInvisibleLayer, check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Inverted: a checked box writes false to ImportingByLayer, and an unchecked box writes
        /// true.
        /// </summary>
        private void m_uiCheckBoxByLayer_CheckStateChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxByLayer.CheckState == CheckState.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameImportingByLayer, !check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same inverted write as the handler above.
        /// </summary>
        private void m_uiCheckBoxByLayer_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    bool check = this.m_uiCheckBoxByLayer.Checked;
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameImportingByLayer, !check);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Parses the curve-segment text and writes it as an int to CurveSegment on every selected
        /// file.
        /// </summary>
        private void m_uiTextBoxCurveSegment_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Guarded by the box's focus instead of m_isFocus, so only text typed while the
                // box has focus is written. Text that UpdateControls assigns while the box is
                // unfocused is not written back.
                if (this.m_uiTextBoxCurveSegment.Focused)
                {
                    // Convert.ToInt32 throws on text that is not a whole number. Clearing the box
                    // (empty text) or typing "1.5" is caught and logged, and no file is changed.
                    // Typing "12" writes 12.
                    int value = Convert.ToInt32(this.m_uiTextBoxCurveSegment.Text);
                    foreach (DataFileInfo dataFile in m_dataFileInfos)
                    {
                        SetProperty(dataFile.ImportSetting, m_propertyNameCurveSegment, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #endregion
    }
}
