/*
 * Builds the tab pages for a mixed label theme and rebinds them when another layer is shown. The
 * constructor creates or reuses a _ThemeLabelMixedStyle page and lets the base helper
 * AddLabelPropertyAndAdvancedPage append the property and advanced pages. It then inserts the
 * style page between them. ShowThemePropery hands one new ThemeLabel, built from the layer's
 * theme, to all three registered pages.
 */
using System;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal partial class _ThemeLabelMixedPropertyManager : _ThemeLabelPropertyManager
    {

        public _ThemeLabelMixedPropertyManager(Layer layer)
        {
            InitializeComponent();

            try
            {
                this.ThemeType = ThemeType.Label;
                ThemeLabel themeLabel = layer.Theme as ThemeLabel;

                // The parallel lists are emptied so the index positions used below start from a
                // known state.
                m_controls.Clear();
                m_controlNames.Clear();

                _ThemeLabelMixedStyle mixedStyle = null;
                Control control = GetControlByType(ThemeUserControlType.LabelMixedStyle);
                if (control != null)
                {
                    mixedStyle = control as _ThemeLabelMixedStyle;
                }
                else
                {
                    mixedStyle = new _ThemeLabelMixedStyle();
                    m_dicThemeControlType.Add(ThemeUserControlType.LabelMixedStyle, mixedStyle);
                }

                // The style page is rebound only when its ThemeLabel differs from the layer's
                // theme object. It then holds a new ThemeLabel built from that theme, and this
                // label is the one passed on to the sibling pages.
                if (themeLabel != mixedStyle.ThemeLabel)
                {
                    mixedStyle.DatasetVector = layer.Dataset as DatasetVector;
                    mixedStyle.FormMap = this.FormMap;
                    mixedStyle.Layer = layer;
                    mixedStyle.ThemeLabel = new ThemeLabel(themeLabel);
                }

                // Appends the property page at index 0 and the advanced page at index 1.
                AddLabelPropertyAndAdvancedPage(layer, mixedStyle.ThemeLabel);

                // Inserting at index 1 gives the tab order property, style, advanced. If the
                // helper failed before adding anything, Insert(1) throws and the exception is
                // logged below, so no pages are added.
                this.m_controls.Insert(1, mixedStyle);
                this.m_controlNames.Insert(1, Properties.MapViewResources.String_Theme_Style);
                this.AddUserControlRange(this.m_controls.ToArray(), this.m_controlNames.ToArray());

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rebinds each registered page to the layer and its dataset. All three pages receive the
        /// same ThemeLabel instance, so changes made through one page are visible to the others.
        /// Pages missing from the registry are skipped, and the manager is made visible even after
        /// a logged exception.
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

                    control = GetControlByType(ThemeUserControlType.LabelMixedStyle);
                    if (control != null)
                    {
                        (control as _ThemeLabelMixedStyle).DatasetVector = layer.Dataset as DatasetVector;
                        (control as _ThemeLabelMixedStyle).FormMap = this.FormMap;
                        (control as _ThemeLabelMixedStyle).Layer = layer;
                        (control as _ThemeLabelMixedStyle).ThemeLabel = themeLabel;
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
