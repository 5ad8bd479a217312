/*
 * Property manager for grid range themes. It gets a _ThemeGridRangeProperty panel from the base
 * class cache under ThemeUserControlType.GridRangeProperty, or creates one and registers it there.
 * Both the constructor and ShowThemePropery point the panel at the layer's grid dataset, the
 * manager's map form, the layer, and a copy of the layer's ThemeGridRange built with the copy
 * constructor. Errors in either path are only logged as stack traces.
 */
using System;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格分段专题图管理类
    /// </summary>
    internal class _ThemeGridRangePropertyManager : _ThemePropertyManager
    {
        /// <summary>
        /// Only InitializeComponent assigns this container; Dispose checks it for null before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public _ThemeGridRangePropertyManager(Layer layer)
        {
            try
            {
                this.ThemeType = ThemeType.GridRange;
                ThemeGridRange themeGridRange = layer.Theme as ThemeGridRange;

                _ThemeGridRangeProperty ctrl = null;
                // A cached panel is reused; otherwise a new one is created and added to
                // m_dicThemeControlType so later lookups find it.
                Control cachedControl = GetControlByType(ThemeUserControlType.GridRangeProperty);
                if (cachedControl != null)
                {
                    ctrl = cachedControl as _ThemeGridRangeProperty;
                }
                else
                {
                    ctrl = new _ThemeGridRangeProperty();
                    this.m_dicThemeControlType.Add(ThemeUserControlType.GridRangeProperty, ctrl);
                }
                ctrl.DatasetGrid = layer.Dataset as DatasetGrid;
                ctrl.FormMap = this.FormMap;
                ctrl.Layer = layer;
                // The panel receives a copy rather than layer.Theme itself.
                ctrl.Theme = new ThemeGridRange(themeGridRange);
                // Adds the panel under the theme property caption; if anything above throws, the
                // error is logged and the panel is not added.
                base.AddUserControl(ctrl, Properties.MapViewResources.String_Theme_Property);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reloads the cached panel for another layer; if no panel is cached or the layer has no
        /// theme, only visibility changes.
        /// </summary>
        public override void ShowThemePropery(Layer layer)
        {
            try
            {
                if (layer.Theme != null)
                {
                    ThemeGridRange themeGridRange = new ThemeGridRange(layer.Theme as ThemeGridRange);  
                    Control cachedControl = GetControlByType(ThemeUserControlType.GridRangeProperty);
                    // Each call overwrites all four panel inputs, so nothing from a previous layer
                    // is kept.
                    if (cachedControl != null)
                    {
                        ((_ThemeGridRangeProperty)cachedControl).DatasetGrid = layer.Dataset as DatasetGrid;
                        ((_ThemeGridRangeProperty)cachedControl).FormMap = this.FormMap;
                        ((_ThemeGridRangeProperty)cachedControl).Layer = layer;
                        ((_ThemeGridRangeProperty)cachedControl).Theme = themeGridRange;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // This runs after the try, so the manager becomes visible even when reloading failed.
            this.Visible = true;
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            
        }

        #endregion
    }
}
