/*
 * Builds the tab pages for the uniform label theme variant: a _ThemeLabelUniformStyle page placed
 * between the shared property and advanced pages supplied by AddLabelPropertyAndAdvancedPage.
 * ShowThemePropery later rebinds whichever of the three pages are registered to a new layer,
 * giving them one shared new ThemeLabel.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Data;


namespace SuperMap.Desktop
{
    internal partial class _ThemeLabelUniformPropertyManager : _ThemeLabelPropertyManager
    {
        public _ThemeLabelUniformPropertyManager(Layer layer)
        {
            try
            {
                this.ThemeType = ThemeType.Label;
                ThemeLabel themeLabel = layer.Theme as ThemeLabel;

                // On a newly built manager the registry is empty, so the style page is created and
                // registered here. The page is rebound only when its ThemeLabel differs from the
                // layer's theme object.
                _ThemeLabelUniformStyle labelUniformStyle = null;
                Control control = GetControlByType(ThemeUserControlType.LabelUniformStyle);
                if (control != null)
                {
                    labelUniformStyle = control as _ThemeLabelUniformStyle;
                }
                else
                {
                    labelUniformStyle = new _ThemeLabelUniformStyle();
                    m_dicThemeControlType.Add(ThemeUserControlType.LabelUniformStyle, labelUniformStyle);
                }

                if (labelUniformStyle.ThemeLabel != themeLabel)
                {
                    labelUniformStyle.FormMap = this.FormMap;
                    labelUniformStyle.Layer = layer;
                    // This label, a new ThemeLabel built from the layer's theme, is passed on to
                    // the property and advanced pages, so all three start from the same label.
                    labelUniformStyle.ThemeLabel = new ThemeLabel(themeLabel);
                }

                AddLabelPropertyAndAdvancedPage(layer, labelUniformStyle.ThemeLabel);

                // The lists start empty on a new manager, so after the helper adds the property
                // and advanced pages this insert gives the order property, style, advanced. If the
                // helper added nothing, Insert(1) throws and the logged exception leaves the
                // manager without pages.
                this.m_controls.Insert(1, labelUniformStyle);
                this.m_controlNames.Insert(1, Properties.MapViewResources.String_Theme_Style);
                this.AddUserControlRange(this.m_controls.ToArray(), this.m_controlNames.ToArray());

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Unlike the property and advanced pages, the uniform style page is not given a
        /// DatasetVector here. All registered pages receive the same new ThemeLabel, and the
        /// manager becomes visible even when the layer has no theme or an exception was logged.
        /// </summary>
        public override void ShowThemePropery(Layer layer)
        {
            try
            {
                if (layer.Theme != null)
                {
                    ThemeLabel themeLabel = new ThemeLabel(layer.Theme as ThemeLabel);
                    Control control = GetControlByType(ThemeUserControlType.LabelProperty);
                    if (control != null)
                    {
                        (control as _ThemeLabelProperty).DatasetVector = layer.Dataset as DatasetVector;
                        (control as _ThemeLabelProperty).FormMap = this.FormMap;
                        (control as _ThemeLabelProperty).Layer = layer;
                        (control as _ThemeLabelProperty).ThemeLabel = themeLabel;
                    }

                    control = GetControlByType(ThemeUserControlType.LabelUniformStyle);
                    if (control != null)
                    {
                        (control as _ThemeLabelUniformStyle).FormMap = this.FormMap;
                        (control as _ThemeLabelUniformStyle).Layer = layer;
                        (control as _ThemeLabelUniformStyle).ThemeLabel = themeLabel;
                    }

                    control = GetControlByType(ThemeUserControlType.LabelAdvanced);
                    if (control != null)
                    {
                        (control as _ThemeLabelAdvanced).DatasetVector = layer.Dataset as DatasetVector;
                        (control as _ThemeLabelAdvanced).FormMap = this.FormMap;
                        (control as _ThemeLabelAdvanced).Layer = layer;
                        (control as _ThemeLabelAdvanced).ThemeLabel = themeLabel;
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
