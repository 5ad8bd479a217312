/*
 * Property-panel manager for grid unique-value themes. The constructor finds or creates the
 * _ThemeGridUniqueProperty control registered under GridUniqueProperty in the inherited control
 * dictionary. It points that control at the layer's grid dataset, the form map and a copy of the
 * layer's ThemeGridUnique, then adds it as a panel. ShowThemePropery later repoints an existing
 * control at another layer with a fresh copy of that layer's theme, then makes the manager
 * visible.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using SuperMap.UI;
using SuperMap.Desktop;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格单值专题图面板的管理对象类
    /// </summary>
    internal class _ThemeGridUniquePropertyManager : _ThemePropertyManager
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #region 构造函数
        public _ThemeGridUniquePropertyManager(Layer layer)
        {
            try
            {
                ThemeType = ThemeType.GridUnique;
                ThemeGridUnique themeOri = layer.Theme as ThemeGridUnique;
                _ThemeGridUniqueProperty pThemeGridUnique = null;
                Control pControl = GetControlByType(ThemeUserControlType.GridUniqueProperty);
                if (pControl != null)
                {
                    pThemeGridUnique = pControl as _ThemeGridUniqueProperty;
                }
                else
                {
                    pThemeGridUnique = new _ThemeGridUniqueProperty();
                    // Registering the new control lets later GetControlByType calls, including
                    // those in ShowThemePropery, reuse it instead of building another.
                    m_dicThemeControlType.Add(ThemeUserControlType.GridUniqueProperty, pThemeGridUnique);
                }
                pThemeGridUnique.DatasetGrid = layer.Dataset as DatasetGrid;
                pThemeGridUnique.FormMap = FormMap;
                pThemeGridUnique.Layer = layer;
                // The panel edits a copy made with the ThemeGridUnique copy constructor, not the
                // layer's own theme object.
                pThemeGridUnique.Theme = new ThemeGridUnique(themeOri);
                AddUserControl(pThemeGridUnique, Properties.MapViewResources.String_Theme_Property);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        public override void ShowThemePropery(Layer layer)
        {
            try
            {
                if (layer.Theme != null)
                {
                    ThemeGridUnique theme = new ThemeGridUnique(layer.Theme as ThemeGridUnique);
                    Control pControl = GetControlByType(ThemeUserControlType.GridUniqueProperty);
                    // Without a registered control nothing is updated, but the manager is still
                    // made visible below.
                    if (pControl != null)
                    {
                        (pControl as _ThemeGridUniqueProperty).DatasetGrid = layer.Dataset as DatasetGrid;
                        (pControl as _ThemeGridUniqueProperty).FormMap = FormMap;
                        (pControl as _ThemeGridUniqueProperty).Layer = layer;
                        (pControl as _ThemeGridUniqueProperty).Theme = theme;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // Placed outside the try, so the manager becomes visible even when the update failed
            // or the layer has no theme.
            Visible = true;
        }
    }
}
