/*
 * Builds the tab page set for a matrix label theme: a single _ThemeLabelMatrixProperty page bound
 * to the layer and to a new ThemeLabel built from the layer's theme. ShowThemePropery later
 * rebinds the same registered page to another layer and makes the manager visible.
 */
using System;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _ThemeLabelMaxtrixPropertyManager : _ThemeLabelPropertyManager
    {
        /// <summary>
        /// The registry is empty on a newly built manager, so the matrix page is created and
        /// registered here; a lookup hit reuses the existing page. The page is rebound only when
        /// its map window or layer differs.
        /// </summary>
        public _ThemeLabelMaxtrixPropertyManager(Layer layer)
        {
            try
            {
                this.ThemeType = ThemeType.Label;
                ThemeLabel themeLabel = layer.Theme as ThemeLabel;

                _ThemeLabelMatrixProperty matrixLabelProperty = null;
                Control control = GetControlByType(ThemeUserControlType.LabelMatrixProperty);
                if (control != null)
                {
                    matrixLabelProperty = control as _ThemeLabelMatrixProperty;
                }
                else
                {
                    matrixLabelProperty = new _ThemeLabelMatrixProperty();
                    m_dicThemeControlType.Add(ThemeUserControlType.LabelMatrixProperty, matrixLabelProperty);
                }

                if (matrixLabelProperty.FormMap != this.FormMap || matrixLabelProperty.Layer != layer)
                {
                    matrixLabelProperty.Dock = DockStyle.Fill;
                    matrixLabelProperty.FormMap = this.FormMap;
                    matrixLabelProperty.Layer = layer;
                    matrixLabelProperty.ThemeLabel = new ThemeLabel(themeLabel);
                }
                // Matrix themes get only this one tab, captioned with the theme property string;
                // no property or advanced sibling pages are added.
                this.m_controls.Add(matrixLabelProperty);
                this.m_controlNames.Add(Properties.MapViewResources.String_Theme_Property);
                this.AddUserControlRange(this.m_controls.ToArray(), this.m_controlNames.ToArray());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Gives the matrix page a new ThemeLabel built from layer.Theme. Does nothing when the
        /// layer has no theme; the manager is made visible in every case, including after a logged
        /// exception.
        /// </summary>
        public override void ShowThemePropery(Layer layer)
        {
            try
            {
                if (layer.Theme != null)
                {
                    ThemeLabel themeLabel = new ThemeLabel(layer.Theme as ThemeLabel);
                    Control control = GetControlByType(ThemeUserControlType.LabelMatrixProperty);
                    if (control != null)
                    {
                        (control as _ThemeLabelMatrixProperty).Dock = DockStyle.Fill;
                        (control as _ThemeLabelMatrixProperty).FormMap = this.FormMap;
                        (control as _ThemeLabelMatrixProperty).Layer = layer;
                        (control as _ThemeLabelMatrixProperty).ThemeLabel = themeLabel;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            this.Visible = true;
        }

    }
}
