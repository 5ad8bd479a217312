/*
 * Lets the user edit vector-import options for one or more source files at once, extending the
 * shared vector import panel with curve segment count, layer splitting, invisible layers, blocks
 * as points, LWP line width, external data, attribute data and visible objects. UpdateControls
 * reads the per-property "all same" flags and first-file values collected for m_dataFileInfos and
 * pushes them into the controls while m_isFocus is false, so the change events this raises write
 * nothing back. Once m_isFocus is true again, each control event writes its value through
 * SetProperty to the ImportSetting of every listed file, using the property names held in the
 * static fields. Several handlers store the negated check state rather than the state itself.
 * Exceptions in these steps are caught and their stack traces sent to the application output
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI.Conversion
{
    public class ImportSettingPanelVector : ImportSettingPanelVectorBase
    {
        #region 变量

        /// <summary>
        /// Property names shared by AddPropertyNamesToList, UpdateControls and the event handlers;
        /// each string is used both as the key into m_propertyAllSameFlags and m_propertiesFirst
        /// and as the name passed to SetProperty, so it must match the import setting's property
        /// name exactly.
        /// </summary>
        private static string m_propertyNameCurveSegment = "CurveSegment";
        private static string m_propertyNameImportingByLayer = "ImportingByLayer";
        private static string m_propertyNameImportingInvisibleLayer = "ImportingInvisibleLayer";
        private static string m_propertyNameKeepingParametricPart = "KeepingParametricPart";
        private static string m_propertyNameImportingBlockAsPoint = "ImportingBlockAsPoint";
        private static string m_propertyNameIsLWPLineWidthIgnored = "IsLWPLineWidthIgnored";
        private static string m_propertyNameImportingExternalData = "ImportingExternalData";
        private static string m_propertyNameIsIsImportAs3D = "IsImportAs3D";
        /// <summary>
        /// Has no control of its own; the external-data handlers set it to the same value as
        /// ImportingExternalData on every file, and UpdateControls never reads it.
        /// </summary>
        private static string m_propertyNameImportingXRecord = "ImportingXRecord";
        private static string m_propertyNameIsAttributeIgnored = "IsAttributeIgnored";
        private static string m_propertyNameUnvisibleObjectIgnored = "UnvisibleObjectIgnored";

        /// <summary>
        /// Designer container; InitializeComponent here never assigns it, so it stays null and
        /// Dispose skips it unless something else sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its handlers store the inverse of Checked as IsAttributeIgnored, so a ticked box writes
        /// false.
        /// </summary>
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxKeepAttribData;
        /// <summary>
        /// Its handlers store the inverse of Checked as UnvisibleObjectIgnored, so a ticked box
        /// writes false.
        /// </summary>
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxOnlyVisibleObject;
        /// <summary>
        /// Filled by UpdateControls from the CurveSegment value; its TextChanged handler parses the
        /// text as an Int32 and writes it to every file.
        /// </summary>
        protected TextBoxNumeric m_uiTextBoxCurveSegment;
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxBlockAsPoint;
        protected SuperMap.Desktop.UI.UILabel m_uiLabelCurveSegment;
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxByLayer;
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxExternalData;
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxInvisibleLayer;
        /// <summary>
        /// Its handlers store the inverse of Checked as IsLWPLineWidthIgnored, so a ticked box
        /// writes false.
        /// </summary>
        protected SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxKeepLWPWidth;
        #endregion

        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public ImportSettingPanelVector()
        {
            // The controls must exist before ProcessUIString sets their captions and RegistEvent
            // subscribes to them; calling either earlier would dereference null fields.
            InitializeComponent();
            this.InitializeEncodeType();
            // Replaces the English captions set in InitializeComponent with localized resource
            // strings, using the vector-import form title as the header caption.
            this.ProcessUIString(ConversionResources.String_FormImportVector_Text);
            RegistEvent();
        }

        /// <summary>
        /// 处理界面资源。
        /// 此方法比较必要，因为其子类控件也需要此处理国际化。
        /// </summary>
        /// <param name="headerCaption"></param>
        protected override void ProcessUIString(string headerCaption)
        {
            base.ProcessUIString(headerCaption);
            // The base captions are set first, then this panel's label and check boxes; if any
            // assignment throws, the remaining ones are skipped and only the stack trace is
            // logged, so some controls may keep their designer text.
            try
            {
                base.ProcessUIString(headerCaption);

                this.m_uiLabelCurveSegment.Text = ConversionResources.String_ImportVectorParamControl_LabelCurveSegment;
                this.m_uiCheckBoxByLayer.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxByLayer;
                this.m_uiCheckBoxInvisibleLayer.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxUnvisibleLayer;
                this.m_uiCheckBoxBlockAsPoint.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxBlockAsPoint;
                this.m_uiCheckBoxOnlyVisibleObject.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxUnvisibleObject;
                this.m_uiCheckBoxKeepLWPWidth.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxLWPLineWidth;
                this.m_uiCheckBoxExternalData.Text = ConversionResources.String_ImportVectorParamControl_CheckBoxExternalData;
                this.m_uiCheckBoxKeepAttribData.Text = ConversionResources.String_ImportSettingPanel_Checkbox_KeepAttrib;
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
            // Base-class events are hooked first, then this panel's own controls.
            base.RegistEvent();

            try
            {
                // Each check box gets both a CheckedChanged and a CheckStateChanged handler; a
                // click between Checked and Unchecked raises both, and for those two states each
                // pair computes the same value, so the property is written twice with one result
                // per toggle.
                this.m_uiTextBoxCurveSegment.TextChanged += new System.EventHandler(this.m_uiTextBoxCurveSegment_TextChanged);
                this.m_uiCheckBoxByLayer.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxByLayer_CheckedChanged);
                this.m_uiCheckBoxByLayer.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxByLayer_CheckStateChanged);
                this.m_uiCheckBoxInvisibleLayer.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxInvisibleLayer_CheckedChanged);
                this.m_uiCheckBoxInvisibleLayer.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxInvisibleLayer_CheckStateChanged);
                this.m_uiCheckBoxBlockAsPoint.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxBlockAsPoint_CheckedChanged);
                this.m_uiCheckBoxBlockAsPoint.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxBlockAsPoint_CheckStateChanged);
                this.m_uiCheckBoxOnlyVisibleObject.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxOnlyVisibleObject_CheckedChanged);
                this.m_uiCheckBoxOnlyVisibleObject.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxOnlyVisibleObject_CheckStateChanged);
                this.m_uiCheckBoxExternalData.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxExternalData_CheckedChanged);
                this.m_uiCheckBoxExternalData.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxExternalData_CheckStateChanged);
                this.m_uiCheckBoxKeepAttribData.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxKeepAttribData_CheckedChanged);
                this.m_uiCheckBoxKeepAttribData.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxKeepAttribData_CheckStateChanged);
                this.m_uiCheckBoxKeepLWPWidth.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxKeepLWPWidth_CheckedChanged);
                this.m_uiCheckBoxKeepLWPWidth.CheckStateChanged += new System.EventHandler(this.m_uiCheckBoxKeepLWPWidth_CheckStateChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加 PropertyNames 
        /// </summary>
        protected override void AddPropertyNamesToList()
        {
            // The base names go in first, then the eleven names of this panel are appended to
            // m_propertyNames in the order listed, which is not the field order.
            base.AddPropertyNamesToList();
            try
            {
                this.m_propertyNames.AddRange(new string[]	{
															   ImportSettingPanelVector.m_propertyNameCurveSegment,
															   ImportSettingPanelVector.m_propertyNameImportingByLayer,
															   ImportSettingPanelVector.m_propertyNameImportingInvisibleLayer,
															   ImportSettingPanelVector.m_propertyNameKeepingParametricPart,
															   ImportSettingPanelVector.m_propertyNameImportingBlockAsPoint,
															   ImportSettingPanelVector.m_propertyNameIsLWPLineWidthIgnored,
															   ImportSettingPanelVector.m_propertyNameImportingExternalData,
															   ImportSettingPanelVector.m_propertyNameImportingXRecord,
															   ImportSettingPanelVector.m_propertyNameIsIsImportAs3D,
															   ImportSettingPanelVector.m_propertyNameIsAttributeIgnored,
                                                               ImportSettingPanelVector.m_propertyNameUnvisibleObjectIgnored
														   });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        /// <summary>
        /// 更新控件
        /// </summary>
        protected override void UpdateControls()
        {
            // If any selected file is MIF, the append import mode is removed once and the loop
            // stops, so one MIF file among several is enough; this happens before
            // base.UpdateControls runs.
            foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
            {
                if (dataFileInfo.TypeInfo.FileType == FileType.MIF)
                {
                    this.RemoveImportModeAppend();
                    break;
                }
            }
            base.UpdateControls();

            try
            {
                // While m_isFocus is false every handler in this class returns without writing, so
                // the Text and Checked changes made below do not flow back into the import
                // settings; it is set true again at the end of the try block.
                this.m_isFocus = false;

                // 曲线精度控件
                if (CheckAllDataHasThisProperty(m_propertyNameCurveSegment))
                {
                    // A hidden text box is left untouched, even when all files carry the property.
                    if (this.m_uiTextBoxCurveSegment.Visible == true)
                    {
                        if (m_propertyAllSameFlags[m_propertyNameCurveSegment])
                        {
                            object valueFirstSetting = (m_propertiesFirst[m_propertyNameCurveSegment]);
                            if (valueFirstSetting == null)
                            {
                                m_uiTextBoxCurveSegment.Enabled = false;
                                m_uiTextBoxCurveSegment.Text = string.Empty;
                            }
                            else
                            {
                                m_uiTextBoxCurveSegment.Enabled = true;
                                // For example, two files both holding 73 show "73"; setting Text
                                // here raises TextChanged, but the handler skips because m_isFocus
                                // is false.
                                m_uiTextBoxCurveSegment.Text = valueFirstSetting.ToString();
                            }
                        }
                        else
                        {
                            // Files disagree, for example 73 and 50: the box stays editable but
                            // blank, and typing a number later writes that number to all of them.
                            m_uiTextBoxCurveSegment.Enabled = true;
                            m_uiTextBoxCurveSegment.Text = string.Empty;
                        }
                    }
                }
                else
                {
                    this.m_uiTextBoxCurveSegment.Enabled = false;
                    this.m_uiTextBoxCurveSegment.Text = string.Empty;
                }

                // 按是否图层分离数据集
                if (CheckAllDataHasThisProperty(m_propertyNameImportingByLayer))
                {
                    // The last argument is true here and for every box whose handlers store the
                    // negated check state, and false for the two whose handlers store it
                    // unchanged, invisible layers and external data.
                    this.UpdateCheckBox(this.m_uiCheckBoxByLayer,
                        m_propertyAllSameFlags[m_propertyNameImportingByLayer],
                        (m_propertiesFirst[m_propertyNameImportingByLayer]),
                        true);
                }
                else
                {
                    this.m_uiCheckBoxByLayer.Enabled = false;
                }

                // 导入不可见图层
                if (CheckAllDataHasThisProperty(m_propertyNameImportingInvisibleLayer))
                {
                    this.UpdateCheckBox(this.m_uiCheckBoxInvisibleLayer,
                        m_propertyAllSameFlags[m_propertyNameImportingInvisibleLayer],
                        (m_propertiesFirst[m_propertyNameImportingInvisibleLayer]),
                        false);
                }
                else
                {
                    this.m_uiCheckBoxInvisibleLayer.Enabled = false;
                }
                // 将图块导入为点
                if (CheckAllDataHasThisProperty(m_propertyNameImportingBlockAsPoint))
                {
                    this.UpdateCheckBox(this.m_uiCheckBoxBlockAsPoint,
                        m_propertyAllSameFlags[m_propertyNameImportingBlockAsPoint],
                        (m_propertiesFirst[m_propertyNameImportingBlockAsPoint]),
                        true);
                }
                else
                {
                    this.m_uiCheckBoxBlockAsPoint.Enabled = false;
                }
                // 忽略LWP线宽
                if (CheckAllDataHasThisProperty(m_propertyNameIsLWPLineWidthIgnored))
                {
                    this.UpdateCheckBox(this.m_uiCheckBoxKeepLWPWidth,
                        m_propertyAllSameFlags[m_propertyNameIsLWPLineWidthIgnored],
                        (m_propertiesFirst[m_propertyNameIsLWPLineWidthIgnored]),
                        true);
                }
                else
                {
                    this.m_uiCheckBoxKeepLWPWidth.Enabled = false;
                }
                // 是否导入外部数据
                if (CheckAllDataHasThisProperty(m_propertyNameImportingExternalData))
                {
                    // Only ImportingExternalData is consulted to show this box, even though its
                    // handlers also write ImportingXRecord.
                    this.UpdateCheckBox(this.m_uiCheckBoxExternalData,
                        m_propertyAllSameFlags[m_propertyNameImportingExternalData],
                        (m_propertiesFirst[m_propertyNameImportingExternalData]),
                        false);
                }
                else
                {
                    this.m_uiCheckBoxExternalData.Enabled = false;
                }
                // 是否忽略属性数据
                if (CheckAllDataHasThisProperty(m_propertyNameIsAttributeIgnored))
                {
                    this.UpdateCheckBox(this.m_uiCheckBoxKeepAttribData,
                        m_propertyAllSameFlags[m_propertyNameIsAttributeIgnored],
                        (m_propertiesFirst[m_propertyNameIsAttributeIgnored]),
                        true);
                }
                else
                {
                    this.m_uiCheckBoxKeepAttribData.Enabled = false;
                }
                // 是否忽略不可见的对象
                if (CheckAllDataHasThisProperty(m_propertyNameUnvisibleObjectIgnored))
                {
                    this.UpdateCheckBox(this.m_uiCheckBoxOnlyVisibleObject,
                        m_propertyAllSameFlags[m_propertyNameUnvisibleObjectIgnored],
                        (m_propertiesFirst[m_propertyNameUnvisibleObjectIgnored]),
                        true);
                }
                else
                {
                    this.m_uiCheckBoxOnlyVisibleObject.Enabled = false;
                }

                // From here on, user edits are written to the files again.
                this.m_isFocus = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 界面控件事件

        /// <summary>
        /// m_checkBoxKeepLWPWidth  CheckStateChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxKeepLWPWidth_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // Checked writes IsLWPLineWidthIgnored false and Unchecked writes true, for
                    // every file in m_dataFileInfos.
                    bool check = (this.m_uiCheckBoxKeepLWPWidth).CheckState == CheckState.Checked ? true : false;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsLWPLineWidthIgnored, !check);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxKeepLWPWidth  CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxKeepLWPWidth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus == true)
                {
                    // Same mapping as the CheckStateChanged handler, taken from Checked; a click
                    // between Checked and Unchecked runs both with the same result.
                    bool isChecked = this.m_uiCheckBoxKeepLWPWidth.Checked;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsLWPLineWidthIgnored, !isChecked);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxKeepAttribData CheckStateChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxKeepAttribData_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // check is true only when the box is Unchecked, so clearing the box writes
                    // IsAttributeIgnored true to every file and ticking it writes false.
                    bool check = (this.m_uiCheckBoxKeepAttribData).CheckState == CheckState.Unchecked ? true : false;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsAttributeIgnored, check);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxKeepAttribData CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxKeepAttribData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus == true)
                {
                    // Despite its name, isChecked holds the negated Checked value, which is the
                    // value written as IsAttributeIgnored.
                    bool isChecked = !this.m_uiCheckBoxKeepAttribData.Checked;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameIsAttributeIgnored, isChecked);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxExternalData CheckStateChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxExternalData_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // The single check state drives two properties per file, so from this panel
                    // ImportingExternalData and ImportingXRecord always receive the same value.
                    bool check = (this.m_uiCheckBoxExternalData).CheckState == CheckState.Checked ? true : false;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        // For example, ticking the box writes true to both properties on each
                        // file; clearing it writes false to both.
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingExternalData, (check));
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingXRecord, check);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxExternalData CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxExternalData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus == true)
                {
                    // Same two writes as the CheckStateChanged handler, based on Checked instead
                    // of CheckState.
                    bool isChecked = this.m_uiCheckBoxExternalData.Checked;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingExternalData, isChecked);
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingXRecord, isChecked);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxOnlyVisibleObject CheckStateChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxOnlyVisibleObject_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // Unchecked writes UnvisibleObjectIgnored true and Checked writes false, on
                    // every file.
                    bool check = (this.m_uiCheckBoxOnlyVisibleObject).CheckState == CheckState.Unchecked ? true : false;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameUnvisibleObjectIgnored, (check));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxOnlyVisibleObject CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxOnlyVisibleObject_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus == true)
                {
                    // isChecked holds the negated Checked value, matching the CheckStateChanged
                    // handler's result for Checked and Unchecked.
                    bool isChecked = !this.m_uiCheckBoxOnlyVisibleObject.Checked;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameUnvisibleObjectIgnored, isChecked);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxBlockAsPoint CheckStateChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxBlockAsPoint_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // check reflects the box being Checked, and the negation below means Checked
                    // writes ImportingBlockAsPoint false and Unchecked writes true.
                    bool check = (this.m_uiCheckBoxBlockAsPoint).CheckState == CheckState.Checked ? true : false;

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingBlockAsPoint, !(check));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxBlockAsPoint CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxBlockAsPoint_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus == true)
                {
                    // Same negated mapping as the CheckStateChanged handler, taken from Checked.
                    bool isChecked = this.m_uiCheckBoxBlockAsPoint.Checked;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingBlockAsPoint, !isChecked);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxInvisibleLayer CheckStateChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxInvisibleLayer_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // Stored unchanged: Checked writes ImportingInvisibleLayer true and Unchecked
                    // writes false, on every file.
                    bool check = (this.m_uiCheckBoxInvisibleLayer).CheckState == CheckState.Checked ? true : false;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingInvisibleLayer, check);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxInvisibleLayer CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxInvisibleLayer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus == true)
                {
                    // Same unnegated mapping as the CheckStateChanged handler, taken from Checked.
                    bool isChecked = this.m_uiCheckBoxInvisibleLayer.Checked;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingInvisibleLayer, isChecked);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxByLayer CheckStateChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxByLayer_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // Negated: Checked writes ImportingByLayer false and Unchecked writes true, on
                    // every file.
                    bool check = (this.m_uiCheckBoxByLayer).CheckState == CheckState.Checked ? true : false;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingByLayer, !check);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_checkBoxByLayer CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiCheckBoxByLayer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus == true)
                {
                    // Same negated mapping as the CheckStateChanged handler, taken from Checked.
                    bool isChecked = this.m_uiCheckBoxByLayer.Checked;
                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingByLayer, !isChecked);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// m_textBoxCurveSegment TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_uiTextBoxCurveSegment_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_isFocus)
                {
                    // Text such as "12" writes 12 as CurveSegment to every file; empty text or
                    // text with a decimal part makes Convert.ToInt32 throw FormatException, which
                    // is caught and logged, so no file changes on that keystroke. The box's
                    // MaxValue equals Int32.MaxValue, so any whole number in its range fits.
                    int curveSegment = Convert.ToInt32(m_uiTextBoxCurveSegment.Text);

                    foreach (DataFileInfo dataFileInfo in this.m_dataFileInfos)
                    {
                        this.SetProperty(dataFileInfo.ImportSetting, m_propertyNameCurveSegment, curveSegment);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"> 如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container only when called through Dispose() and only if it was
            // created, then lets the base class dispose itself and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must run even when components is null, since it disposes the inherited
            // controls.
            base.Dispose(disposing);
        }

        #endregion

        #region 代码生成的布局

        /// <summary>
        /// Designer layout: creates this panel's nine controls, resizes and moves the group boxes
        /// inherited from the base panel, hides base controls not used here such as the
        /// import-as-CAD combo box and the source file path fields, and places the new controls in
        /// the conversion parameters group with tab indices 2 to 10. The curve segment box accepts
        /// 0 to 2147483647. Every SetChildIndex call passes 0, so the last control moved, the
        /// keep-attributes box, ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiCheckBoxKeepAttribData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxOnlyVisibleObject = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiTextBoxCurveSegment = new TextBoxNumeric();
            this.m_uiCheckBoxBlockAsPoint = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiLabelCurveSegment = new SuperMap.Desktop.UI.UILabel();
            this.m_uiCheckBoxByLayer = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxExternalData = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxInvisibleLayer = new SuperMap.Desktop.UI.UICheckBox();
            this.m_uiCheckBoxKeepLWPWidth = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTargetDatasetInfo
            // 
            this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 72);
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
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxKeepAttribData);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxOnlyVisibleObject);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiTextBoxCurveSegment);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxBlockAsPoint);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelCurveSegment);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxByLayer);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxExternalData);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxInvisibleLayer);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiCheckBoxKeepLWPWidth);
            this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(3, 112);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 136);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxKeepLWPWidth, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxInvisibleLayer, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxExternalData, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxByLayer, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelCurveSegment, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxBlockAsPoint, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiTextBoxCurveSegment, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxOnlyVisibleObject, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiCheckBoxKeepAttribData, 0);
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 254);
            this.m_uiGroupBoxSourceFile.Size = new System.Drawing.Size(534, 51);
            this.m_uiGroupBoxSourceFile.TabIndex = 3;
            // 
            // m_uiLabelSourceCharset
            // 
            this.m_uiLabelSourceCharset.Location = new System.Drawing.Point(6, 22);
            this.m_uiLabelSourceCharset.TabIndex = 0;
            // 
            // m_comboBoxCharsetSource
            // 
            this.m_comboBoxCharsetSource.Location = new System.Drawing.Point(133, 19);
            this.m_comboBoxCharsetSource.TabIndex = 1;
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.Visible = false;
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Visible = false;
            // 
            // m_uiLabelFilePath
            // 
            this.m_uiLabelFilePath.TabIndex = 3;
            this.m_uiLabelFilePath.Visible = false;
            // 
            // m_uiTextBoxSourceFile1
            // 
            this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(136, 325);
            this.m_uiTextBoxSourceFile1.Visible = false;
            // 
            // m_uiButtonProperty1
            // 
            this.m_uiButtonProperty1.Location = new System.Drawing.Point(457, 323);
            this.m_uiButtonProperty1.Visible = false;
            // 
            // m_uiLabelFilePath1
            // 
            this.m_uiLabelFilePath1.Location = new System.Drawing.Point(9, 328);
            this.m_uiLabelFilePath1.Visible = false;
            // 
            // m_uiCheckBoxCreateSpatialIndex
            // 
            this.m_uiCheckBoxCreateSpatialIndex.Location = new System.Drawing.Point(397, 49);
            // 
            // m_uiCheckBoxCreateFieldIndex
            // 
            this.m_uiCheckBoxCreateFieldIndex.Location = new System.Drawing.Point(265, 49);
            // 
            // m_uiCheckBoxKeepAttribData
            // 
            this.m_uiCheckBoxKeepAttribData.AutoSize = true;
            this.m_uiCheckBoxKeepAttribData.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxKeepAttribData.Location = new System.Drawing.Point(270, 90);
            this.m_uiCheckBoxKeepAttribData.Name = "m_uiCheckBoxKeepAttribData";
            this.m_uiCheckBoxKeepAttribData.Size = new System.Drawing.Size(150, 16);
            this.m_uiCheckBoxKeepAttribData.TabIndex = 9;
            this.m_uiCheckBoxKeepAttribData.Text = "Import Attribute Data";
            this.m_uiCheckBoxKeepAttribData.UseVisualStyleBackColor = true;
            // 
            // m_uiCheckBoxOnlyVisibleObject
            // 
            this.m_uiCheckBoxOnlyVisibleObject.AutoSize = true;
            this.m_uiCheckBoxOnlyVisibleObject.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxOnlyVisibleObject.Location = new System.Drawing.Point(270, 67);
            this.m_uiCheckBoxOnlyVisibleObject.Name = "m_uiCheckBoxOnlyVisibleObject";
            this.m_uiCheckBoxOnlyVisibleObject.Size = new System.Drawing.Size(186, 16);
            this.m_uiCheckBoxOnlyVisibleObject.TabIndex = 7;
            this.m_uiCheckBoxOnlyVisibleObject.Text = "Only Import Visible Objects";
            this.m_uiCheckBoxOnlyVisibleObject.UseVisualStyleBackColor = true;
            // 
            // m_uiTextBoxCurveSegment
            // 
            this.m_uiTextBoxCurveSegment.DecimalDigits = 22;
            this.m_uiTextBoxCurveSegment.Location = new System.Drawing.Point(397, 19);
            this.m_uiTextBoxCurveSegment.MaxValue = 2147483647;
            this.m_uiTextBoxCurveSegment.MinValue = 0;
            this.m_uiTextBoxCurveSegment.Name = "m_uiTextBoxCurveSegment";
            this.m_uiTextBoxCurveSegment.Size = new System.Drawing.Size(133, 21);
            this.m_uiTextBoxCurveSegment.TabIndex = 3;
            this.m_uiTextBoxCurveSegment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_uiTextBoxCurveSegment.Value = 0D;
            this.m_uiTextBoxCurveSegment.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
            // 
            // m_uiCheckBoxBlockAsPoint
            // 
            this.m_uiCheckBoxBlockAsPoint.AutoSize = true;
            this.m_uiCheckBoxBlockAsPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxBlockAsPoint.Location = new System.Drawing.Point(8, 67);
            this.m_uiCheckBoxBlockAsPoint.Name = "m_uiCheckBoxBlockAsPoint";
            this.m_uiCheckBoxBlockAsPoint.Size = new System.Drawing.Size(150, 16);
            this.m_uiCheckBoxBlockAsPoint.TabIndex = 6;
            this.m_uiCheckBoxBlockAsPoint.Text = "Import Block as Point";
            this.m_uiCheckBoxBlockAsPoint.UseVisualStyleBackColor = true;
            // 
            // m_uiLabelCurveSegment
            // 
            this.m_uiLabelCurveSegment.AutoSize = true;
            this.m_uiLabelCurveSegment.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelCurveSegment.Location = new System.Drawing.Point(268, 22);
            this.m_uiLabelCurveSegment.Name = "m_uiLabelCurveSegment";
            this.m_uiLabelCurveSegment.Size = new System.Drawing.Size(89, 12);
            this.m_uiLabelCurveSegment.TabIndex = 2;
            this.m_uiLabelCurveSegment.Text = "Curve Segment:";
            // 
            // m_uiCheckBoxByLayer
            // 
            this.m_uiCheckBoxByLayer.AutoSize = true;
            this.m_uiCheckBoxByLayer.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxByLayer.Location = new System.Drawing.Point(8, 46);
            this.m_uiCheckBoxByLayer.Name = "m_uiCheckBoxByLayer";
            this.m_uiCheckBoxByLayer.Size = new System.Drawing.Size(114, 16);
            this.m_uiCheckBoxByLayer.TabIndex = 4;
            this.m_uiCheckBoxByLayer.Text = "Import by Layer";
            this.m_uiCheckBoxByLayer.UseVisualStyleBackColor = true;
            // 
            // m_uiCheckBoxExternalData
            // 
            this.m_uiCheckBoxExternalData.AutoSize = true;
            this.m_uiCheckBoxExternalData.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxExternalData.Location = new System.Drawing.Point(8, 90);
            this.m_uiCheckBoxExternalData.Name = "m_uiCheckBoxExternalData";
            this.m_uiCheckBoxExternalData.Size = new System.Drawing.Size(144, 16);
            this.m_uiCheckBoxExternalData.TabIndex = 8;
            this.m_uiCheckBoxExternalData.Text = "Import External Data";
            this.m_uiCheckBoxExternalData.UseVisualStyleBackColor = true;
            // 
            // m_uiCheckBoxInvisibleLayer
            // 
            this.m_uiCheckBoxInvisibleLayer.AutoSize = true;
            this.m_uiCheckBoxInvisibleLayer.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxInvisibleLayer.Location = new System.Drawing.Point(270, 46);
            this.m_uiCheckBoxInvisibleLayer.Name = "m_uiCheckBoxInvisibleLayer";
            this.m_uiCheckBoxInvisibleLayer.Size = new System.Drawing.Size(162, 16);
            this.m_uiCheckBoxInvisibleLayer.TabIndex = 5;
            this.m_uiCheckBoxInvisibleLayer.Text = "Import Invisible Layers";
            this.m_uiCheckBoxInvisibleLayer.UseVisualStyleBackColor = true;
            // 
            // m_uiCheckBoxKeepLWPWidth
            // 
            this.m_uiCheckBoxKeepLWPWidth.AutoSize = true;
            this.m_uiCheckBoxKeepLWPWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxKeepLWPWidth.Location = new System.Drawing.Point(8, 112);
            this.m_uiCheckBoxKeepLWPWidth.Name = "m_uiCheckBoxKeepLWPWidth";
            this.m_uiCheckBoxKeepLWPWidth.Size = new System.Drawing.Size(138, 16);
            this.m_uiCheckBoxKeepLWPWidth.TabIndex = 10;
            this.m_uiCheckBoxKeepLWPWidth.Text = "Keep LWP Line Width";
            this.m_uiCheckBoxKeepLWPWidth.UseVisualStyleBackColor = true;
            // 
            // ImportSettingPanelVector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelVector";
            this.Size = new System.Drawing.Size(540, 310);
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
    }
}
