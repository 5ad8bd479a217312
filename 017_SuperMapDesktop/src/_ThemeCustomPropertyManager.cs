/*
 * Theme property manager for custom themes. It keeps one custom-property control in the base
 * class's control dictionary and binds it to a layer, its vector dataset, the form map and a
 * custom theme. The constructor creates or reuses the control and adds it as a tab.
 * ShowThemePropery rebinds it to a theme object built from the layer's theme, and
 * ChangeExpressionList forwards join-field changes to the tab bound to a given layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _ThemeCustomPropertyManager : _ThemePropertyManager
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public _ThemeCustomPropertyManager(Layer layer)
        {
            try
            {
                this.ThemeType = ThemeType.Custom;
                ThemeCustom themeCustom = layer.Theme as ThemeCustom;
                _ThemeCustomProperty themeCustomProperty;
                // The property control is reused when the base class already holds one for this
                // type. Otherwise a new one is made and registered under CustomProperty.
                Control ctrl = GetControlByType(ThemeUserControlType.CustomProperty);
                if (ctrl != null)
                {
                    themeCustomProperty = ctrl as _ThemeCustomProperty;
                }
                else
                {
                    themeCustomProperty = new _ThemeCustomProperty();
                    m_dicThemeControlType.Add(ThemeUserControlType.CustomProperty, themeCustomProperty);
                }
                // The control is rebound only when its form map or theme differs, so a control
                // already bound to this theme keeps its state.
                if (themeCustomProperty.FormMap != this.FormMap || themeCustomProperty.Theme != themeCustom)
                {
                    themeCustomProperty.DatasetVector = layer.Dataset as DatasetVector;
                    themeCustomProperty.FormMap = this.FormMap;
                    themeCustomProperty.Layer = layer;
                    themeCustomProperty.Theme = themeCustom;
                }

                // The tab is added on every construction, whether the control was new or reused.
                AddUserControl(themeCustomProperty, MapViewResources.String_Theme_Property);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }

        public override void ShowThemePropery(Layer layer)
        {

            try
            {
                if (layer.Theme != null)
                {
                    // The control receives a new ThemeCustom built from the layer's theme, not the
                    // layer's own theme object. A layer without a theme leaves the control as it
                    // was.
                    ThemeCustom themeLike = new ThemeCustom(layer.Theme as ThemeCustom);
                    Control ctrl = GetControlByType(ThemeUserControlType.CustomProperty);
                    // Rebinding happens only when the property control already exists. This method
                    // never creates one.
                    if (ctrl != null)
                    {
                        (ctrl as _ThemeCustomProperty).DatasetVector = layer.Dataset as DatasetVector;
                        (ctrl as _ThemeCustomProperty).FormMap = this.FormMap;
                        (ctrl as _ThemeCustomProperty).Layer = layer;
                        (ctrl as _ThemeCustomProperty).Theme = themeLike;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
            // The manager is shown even when no theme was bound or an exception was logged.
            this.Visible = true;
        }

        public override void ChangeExpressionList(Layer layer)
        {
            try
            {
                // Only the first control on each tab page is examined. The first custom property
                // control bound to the same layer updates its join fields, and the search then
                // stops.
                foreach (TabPage page in TabPages)
                {
                    // A tab page with no controls throws here, and the catch logs it and ends the
                    // search.
                    Control ctrl = page.Controls[0];
                    if (ctrl is _ThemeCustomProperty && (ctrl as _ThemeCustomProperty).Layer == layer)
                    {
                        (ctrl as _ThemeCustomProperty).ChangeJoinFields(layer);
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }
    }
}
