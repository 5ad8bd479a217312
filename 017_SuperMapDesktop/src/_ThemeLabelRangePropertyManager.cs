/*
 * Builds and refreshes the property pages of a label theme whose styles are set by range. The
 * constructor reuses or creates the range style page, which is registered by type in
 * m_dicThemeControlType. It then has the base add the label property and advanced pages, inserts
 * the range page second with its caption, and passes all pages to AddUserControlRange.
 * ShowThemePropery makes one copy of the layer's ThemeLabel and assigns it to each of the three
 * pages it finds, so they share a single working copy. Errors are logged as stack traces.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 标签专题图的属性管理器(按范围设定风格的标签) 
    /// 提供加载Theme到制图窗体的相关控件间互相通讯的功能
    /// </summary>
    internal class _ThemeLabelRangePropertyManager : _ThemeLabelPropertyManager
    {
        private System.ComponentModel.IContainer components;

        /// <summary> 清理所有正在使用的资源。</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。 </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        /// <summary>
        /// _ThemeLabelRangePropertyManager构造方法
        /// </summary>
        /// <param name="layer">专题图对应的图层对象</param>
        public _ThemeLabelRangePropertyManager(Layer layer)
        {
            try
            {
                // The range variant uses the plain Label theme type.
                this.ThemeType = ThemeType.Label;                
                ThemeLabel themeLabel = layer.Theme as ThemeLabel;

                _ThemeLabelRangeStyle labelRangeStyle = null;
                Control control = GetControlByType(ThemeUserControlType.LabelRangeStyle);
                // A page already registered under LabelRangeStyle is reused. Otherwise a new one
                // is created and registered; Dictionary.Add would throw on a duplicate key, so the
                // branch keeps one entry per type.
                if (control != null)
                {
                    labelRangeStyle = control as _ThemeLabelRangeStyle;
                }
                else
                {
                    labelRangeStyle = new _ThemeLabelRangeStyle();
                    this.m_dicThemeControlType.Add(ThemeUserControlType.LabelRangeStyle, labelRangeStyle);
                }
                // This is a reference comparison. The page is reconfigured unless it already holds
                // this exact theme object, and because it is given a copy, a later comparison with
                // the layer's theme will differ again.
                if (labelRangeStyle.ThemeLabel != themeLabel)
                {
                    labelRangeStyle.DatasetVector = layer.Dataset as DatasetVector;
                    labelRangeStyle.FormMap = this.FormMap;
                    labelRangeStyle.Layer = layer;
                    labelRangeStyle.ThemeLabel = new ThemeLabel(themeLabel);
                }
                // The range page's working copy is passed on, so the property and advanced pages
                // are built around the same object.
                this.AddLabelPropertyAndAdvancedPage(layer, labelRangeStyle.ThemeLabel);

                // Inserting at index 1 makes the range style page the second page. List.Insert
                // requires at least one page to be in m_controls already.
                this.m_controls.Insert(1, labelRangeStyle);
                // The names list is updated at the same index so that each caption stays paired
                // with its control.
                this.m_controlNames.Insert(1, MapViewResources.String_Theme_Style);
                this.AddUserControlRange(m_controls.ToArray(), this.m_controlNames.ToArray());
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示专题图的属性
        /// </summary>
        /// <param name="layer">专题图对应的图层对象</param>
        public override void ShowThemePropery(Layer layer)
        {
            try
            {
                if (layer.Theme != null)
                {
                    // A fresh copy is made on each call, so the pages edit a working copy rather
                    // than the layer's own theme.
                    ThemeLabel themeLabelTemp = new ThemeLabel(layer.Theme as ThemeLabel);
                    // 标签专题属性页面 
                    Control control = GetControlByType(ThemeUserControlType.LabelProperty);
                    // Each page is optional and is skipped if it is not registered. The three that
                    // are present all receive the same copy.
                    if (control != null)
                    {
                        (control as _ThemeLabelProperty).DatasetVector = layer.Dataset as DatasetVector;
                        (control as _ThemeLabelProperty).FormMap = this.FormMap;
                        (control as _ThemeLabelProperty).Layer = layer;
                        (control as _ThemeLabelProperty).ThemeLabel = themeLabelTemp;
                    }
                    //按范围设定风格页面
                    control = GetControlByType(ThemeUserControlType.LabelRangeStyle);
                    if (control != null)
                    {
                        (control as _ThemeLabelRangeStyle).DatasetVector = layer.Dataset as DatasetVector;
                        (control as _ThemeLabelRangeStyle).FormMap = this.FormMap;
                        (control as _ThemeLabelRangeStyle).Layer = layer;
                        (control as _ThemeLabelRangeStyle).ThemeLabel = themeLabelTemp;
                    }
                    // 标签专题高级属性页面
                    control = GetControlByType(ThemeUserControlType.LabelAdvanced);
                    if (control != null)
                    {
                        (control as _ThemeLabelAdvanced).DatasetVector = layer.Dataset as DatasetVector;
                        (control as _ThemeLabelAdvanced).FormMap = this.FormMap;
                        (control as _ThemeLabelAdvanced).Layer = layer;
                        (control as _ThemeLabelAdvanced).ThemeLabel = themeLabelTemp;
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
            // The manager is made visible even when the layer has no theme or an exception was
            // logged.
            this.Visible = true;
        }
    }
}
