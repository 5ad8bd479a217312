/*
 * Base for the label theme managers: it supplies the shared property and advanced pages and
 * forwards join-field changes to the label pages. Subclasses call AddLabelPropertyAndAdvancedPage
 * from their constructors to append those two pages to m_controls and m_controlNames before
 * inserting their own style page. ChangeExpressionList is the override through which a layer's
 * joined recordset reaches the matrix, range-style and property pages.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal partial class _ThemeLabelPropertyManager : _ThemePropertyManager
    {
        public _ThemeLabelPropertyManager()
        { 
        }
        public _ThemeLabelPropertyManager(Layer layer)
        {          
             
        }

        /// <summary>
        /// 通过改变专题图属性表达式查询类型来改变表达式值List
        /// </summary>
        /// <param name="layer"></param>
        public override void ChangeExpressionList(Layer layer)
        {
            // Obtains one joined recordset for the layer and offers it to every tab page bound to
            // that layer. It is disposed in the finally block, so a page may use it only during
            // its ChangeJoinFields call.
            Recordset recordsetJoinItem = null;

            try
            {
                recordsetJoinItem = CommonToolkit.RecordsetWrap.GetJoinRecordset(layer, true);
                foreach (TabPage tab in this.TabPages)
                {
                    // Only the first control of each tab is examined; a tab without controls
                    // throws here, which ends the loop and is logged.
                    Control myControl = tab.Controls[0];

                    _ThemeLabelMatrixProperty labelMatrixProperty = myControl as _ThemeLabelMatrixProperty;
                    // Each check pairs a type test with a Layer match, so pages belonging to other
                    // layers are left untouched.
                    if (labelMatrixProperty != null && labelMatrixProperty.Layer == layer)
                    {
                        labelMatrixProperty.ChangeJoinFields(recordsetJoinItem);
                    }

                    _ThemeLabelRangeStyle labelRangeStyle = myControl as _ThemeLabelRangeStyle;
                    if (labelRangeStyle != null && labelRangeStyle.Layer == layer)
                    {
                        labelRangeStyle.ChangeJoinFields(recordsetJoinItem);
                    }

                    //增加对专题图属性的表达式查询
                    _ThemeLabelProperty themeLabelProperty = myControl as _ThemeLabelProperty;
                    if (themeLabelProperty != null && themeLabelProperty.Layer == layer)
                    {
                        themeLabelProperty.ChangeJoinFields(recordsetJoinItem);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (recordsetJoinItem != null)
                {
                    recordsetJoinItem.Dispose();
                }
            }
        }

        /// <summary>
        /// 添加标签专题图属性页面和高级页面
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="themeLabel"></param>
        protected void AddLabelPropertyAndAdvancedPage(Layer layer, ThemeLabel themeLabel)
        {
            // Each page is reused from the registry when present; otherwise it is created and
            // registered under its ThemeUserControlType, so the manager holds at most one of each.
            // The property page is appended before the advanced page.
            try
            {
                _ThemeLabelProperty property = null;
                Control control = GetControlByType(ThemeUserControlType.LabelProperty);
                if (control != null)
                {
                    property = control as _ThemeLabelProperty;
                }
                else
                {
                    property = new _ThemeLabelProperty();
                    m_dicThemeControlType.Add(ThemeUserControlType.LabelProperty, property);
                }
                // The property page is rebound when the active map window or its ThemeLabel
                // differs from the one passed in, and in that case it is given the passed label.
                if (property.FormMap != this.FormMap || property.ThemeLabel != themeLabel)
                {
                    property.DatasetVector = layer.Dataset as DatasetVector;
                    property.FormMap = this.FormMap;
                    property.Layer = layer;
                    property.ThemeLabel = themeLabel;
                }
                m_controls.Add(property);
                m_controlNames.Add(Properties.MapViewResources.String_Theme_Property);

                _ThemeLabelAdvanced advanced = null;
                control = GetControlByType(ThemeUserControlType.LabelAdvanced);
                if (control != null)
                {
                    advanced = control as _ThemeLabelAdvanced;
                }
                else
                {
                    advanced = new _ThemeLabelAdvanced();
                    m_dicThemeControlType.Add(ThemeUserControlType.LabelAdvanced, advanced);
                }
                // The advanced page receives property.ThemeLabel rather than the parameter, so it
                // is bound to whatever label the property page now holds.
                if (property.FormMap != this.FormMap || advanced.ThemeLabel != themeLabel)
                {
                    advanced.DatasetVector = layer.Dataset as DatasetVector;
                    advanced.FormMap = this.FormMap;
                    advanced.Layer = layer;
                    advanced.ThemeLabel = property.ThemeLabel;
                }
                m_controls.Add(advanced);
                m_controlNames.Add(Properties.MapViewResources.String_Theme_Advanced);
            }
            catch (Exception ex)
            {
                // Errors are logged, and the lists keep whatever pages were appended before the
                // failure.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
