/*
 * Binds a parameter panel to one or more contour-map analysis instances so that display style,
 * line color, color scheme, opacity, interval and visible altitude range can be edited for all of
 * them at once. The AnalystInstances setter keeps a typed copy of the instances. UpdateData then
 * reads them into the controls, showing a value only when every instance shares it and blanking or
 * deselecting it otherwise. Each control's change handler writes the new value to every instance's
 * ContourMap and calls Build. The m_isFocus flag is the shared guard: it is cleared while code
 * fills the controls, so those fills don't fire handlers that would write back into the instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Realspace.SpatialAnalyst;

namespace SuperMap.Desktop
{
    internal partial class ContourMapAnalystControl : RealspaceSpatialAnalystControl
    {
        /// <summary>
        /// Typed view of the instances handed to AnalystInstances; every change handler loops over
        /// this list to apply a new value.
        /// </summary>
        private List<ContourMapInstance> m_instances;
        /// <summary>
        /// True only while control changes should reach the instances; code that fills controls
        /// sets it false first and true afterwards, and every handler does nothing while it is
        /// false.
        /// </summary>
        private bool m_isFocus;

        /// <summary>
        /// Builds the controls and fills in defaults while m_isFocus is false, so none of the
        /// initial assignments reaches an instance; the flag turns true only as the last step.
        /// </summary>
        public ContourMapAnalystControl()
        {
            InitializeComponent();
            InitializeResources();
            InitializeDisplayStyle();
            m_isFocus = false;
            m_comboBoxColorTable.InitializeColorScheme();
            // Selects the named default scheme; Math.Max turns any negative index from the lookup
            // into 0, the first scheme in the list.
            m_comboBoxColorTable.SelectedIndex = Math.Max(UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName("GradienScheme13"), 0);
            m_buttonLineColor.Color = Color.FromArgb(0, 255, 255);
            // The designer set the range to int.MinValue..int.MaxValue; it is narrowed to 0..100
            // before Value is assigned, because the opacity handler maps the slider through 100 -
            // Value.
            m_trackBarTextBoxOpacity.MaxValue = 100;
            m_trackBarTextBoxOpacity.MinValue = 0;
            m_trackBarTextBoxOpacity.Value = 0;
            // Lets UpdateData blank the slider's text when the instances disagree on opacity.
            m_trackBarTextBoxOpacity.AllowTextEmpty = true;
            m_textBoxInterval.Value = 100d;
            m_isFocus = true;
        }

        /// <summary>
        /// The getter passes through; the setter also rebuilds the ContourMapInstance list that the
        /// handlers use.
        /// </summary>
        public override List<RealspaceAnalystInstance> AnalystInstances
        {
            get
            {
                return base.AnalystInstances;
            }
            set
            {
                m_instances = new List<ContourMapInstance>();
                foreach (RealspaceAnalystInstance instance in value)
                {
                    // The as cast yields null for an entry of any other type, so such an entry is
                    // kept as a null slot at the same index.
                    m_instances.Add(instance as ContourMapInstance);
                }
                // The typed list is rebuilt before the base setter stores value.
                base.AnalystInstances = value;
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with resource strings; if a lookup throws,
        /// the stack trace goes to the application output and any caption not yet set keeps its
        /// designer text.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                m_groupBoxParamSetting.Text = Properties.Resources.String_GroupBox_ParamSetting;
                m_labelDisplayStyle.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMap_Label_DisplayStyle;
                m_labelInterval.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMap_Label_Interval;
                m_labelLineColor.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMap_Label_LineColor;
                m_labelColorTable.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMap_Label_ColorTable;
                m_labelOpacity.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMap_Label_Opacity;
                m_labelMinVisibleAltitude.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MinVisibleAltitude;
                m_labelMaxVisibleAltitude.Text = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_MaxVisibleAltitude;
            }
            catch (Exception ex)
            {
                // Every method here reports a failure this way instead of letting the exception
                // leave the panel.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fills the style list with three items whose Data holds a ContourMap.DisplayMode;
        /// UpdateData and the style handler match and cast on that Data, so each item must carry
        /// one.
        /// </summary>
        private void InitializeDisplayStyle()
        {
            try
            {
                m_comboBoxDisplayStyle.Items.Clear();
                m_comboBoxDisplayStyle.Items.Add(new UI.ComboBoxItem() { Data = ContourMap.DisplayMode.Line, Name = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMapDisplayMode_Line });
                m_comboBoxDisplayStyle.Items.Add(new UI.ComboBoxItem() { Data = ContourMap.DisplayMode.Face, Name = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMapDisplayMode_Face });
                m_comboBoxDisplayStyle.Items.Add(new UI.ComboBoxItem() { Data = ContourMap.DisplayMode.FaceAndLine, Name = Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_ContourMapDisplayMode_FaceAndLine });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void UpdateData()
        {
            try
            {
                // Cleared so that none of the control assignments below triggers a handler and a
                // rebuild; the finally block sets it back even if reading fails.
                m_isFocus = false;
                if (m_instances != null && m_instances.Count > 0)
                {
                    // One flag per property, cleared when any later instance differs from the
                    // first; with a single instance the loop never runs and all stay true.
                    bool sameColorScheme = true;
                    bool sameLineColor = true;
                    bool sameOpacity = true;
                    bool sameInterval = true;
                    bool sameMinAltitude = true;
                    bool sameMaxAltitude = true;
                    bool sameDisplayStyle = true;
                    ContourMapInstance first = m_instances[0];
                    // When the first instance has no ContourMap, no control is touched.
                    if (first.ContourMap != null)
                    {
                        for (int i = 1; i < m_instances.Count; i++)
                        {
                            // Each check compares the first instance's value with the value
                            // GetProperty returns for the same named member of instance i.
                            if (!first.ColorSchemeName.Equals(GetProperty(m_instances[i], "ColorSchemeName")))
                            {
                                sameColorScheme = false;
                            }
                            if (!first.ContourMap.LineColor.Equals(GetProperty(m_instances[i].ContourMap, "LineColor")))
                            {
                                sameLineColor = false;
                            }
                            if (!first.ContourMap.Opacity.Equals(GetProperty(m_instances[i].ContourMap, "Opacity")))
                            {
                                sameOpacity = false;
                            }
                            if (!first.ContourMap.Interval.Equals(GetProperty(m_instances[i].ContourMap, "Interval")))
                            {
                                sameInterval = false;
                            }
                            if (!first.ContourMap.MinVisibleAltitude.Equals(GetProperty(m_instances[i].ContourMap, "MinVisibleAltitude")))
                            {
                                sameMinAltitude = false;
                            }
                            if (!first.ContourMap.MaxVisibleAltitude.Equals(GetProperty(m_instances[i].ContourMap, "MaxVisibleAltitude")))
                            {
                                sameMaxAltitude = false;
                            }
                            if (!((object)first.ContourMap.DisplayStyle).Equals(GetProperty(m_instances[i].ContourMap, "DisplayStyle")))
                            {
                                sameDisplayStyle = false;
                            }
                        }

                        // With mixed styles no style is selected and the three style-dependent
                        // controls are disabled, since no single style says which of them apply.
                        if (!sameDisplayStyle)
                        {
                            m_comboBoxDisplayStyle.SelectedIndex = -1;
                            m_buttonLineColor.Enabled = false;
                            m_comboBoxColorTable.Enabled = false;
                            m_trackBarTextBoxOpacity.Enabled = false;
                        }
                        else
                        {
                            // Picks the item whose Data equals the shared style; setting
                            // SelectedItem raises the style handler, which does nothing because
                            // m_isFocus is false.
                            foreach (UI.ComboBoxItem item in m_comboBoxDisplayStyle.Items)
                            {
                                if ((ContourMap.DisplayMode)item.Data == first.ContourMap.DisplayStyle)
                                {
                                    m_comboBoxDisplayStyle.SelectedItem = item;
                                    break;
                                }
                            }
                            // Sets which color controls are enabled before their values are filled
                            // in.
                            UpdateColorState(first.ContourMap.DisplayStyle);
                            // Face and FaceAndLine use the color scheme; the line color is filled
                            // here only for FaceAndLine, while Line fills it in the else-if branch
                            // below.
                            if (first.ContourMap.DisplayStyle != ContourMap.DisplayMode.Line)
                            {
                                if (sameColorScheme)
                                {
                                    m_comboBoxColorTable.SelectedIndex = UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName(first.ColorSchemeName);
                                }
                                else
                                {
                                    // An index of -1 leaves the combo blank when the instances use
                                    // different schemes.
                                    m_comboBoxColorTable.SelectedIndex = -1;
                                }
                                if (first.ContourMap.DisplayStyle == ContourMap.DisplayMode.FaceAndLine)
                                {
                                    m_buttonLineColor.Enabled = true;
                                    if (sameLineColor)
                                    {
                                        m_buttonLineColor.Color = first.ContourMap.LineColor;
                                    }
                                    else
                                    {
                                        // Transparent stands for mixed line colors in the button.
                                        m_buttonLineColor.Color = Color.Transparent;
                                    }
                                }
                            }
                            else if (sameLineColor)
                            {
                                m_buttonLineColor.Color = first.ContourMap.LineColor;
                            }
                            else
                            {
                                m_buttonLineColor.Color = Color.Transparent;
                            }
                        }

                            if (sameInterval)
                            {
                                // The int cast drops any fraction, so an interval of 12.5 is shown
                                // as 12.
                                m_textBoxInterval.Value = (int)first.ContourMap.Interval;
                            }
                            else
                            {
                                // Empty text marks differing values; min and max altitude use the
                                // same convention below.
                                m_textBoxInterval.Text = string.Empty;
                            }
                            if (sameOpacity)
                            {
                                // The slider shows 100 minus the map's Opacity: an Opacity of 30
                                // shows as 70, and the opacity handler writes 100 - 70 = 30 back.
                                m_trackBarTextBoxOpacity.Value = 100 - (int)first.ContourMap.Opacity;
                            }
                            else
                            {
                                m_trackBarTextBoxOpacity.Text = string.Empty;
                            }
                            if (sameMinAltitude)
                            {
                                m_textBoxMinVisibleAltitude.Value = first.MinVisibleAltitude;
                            }
                            else
                            {
                                m_textBoxMinVisibleAltitude.Text = string.Empty;
                            }
                            if (sameMaxAltitude)
                            {
                                m_textBoxMaxVisibleAltitude.Value = first.MaxVisibleAltitude;
                            }
                            else
                            {
                                m_textBoxMaxVisibleAltitude.Text = string.Empty;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isFocus = true;
            }
        }

        /// <summary>
        /// Enables the controls a style uses: Line uses only the line color, Face only the color
        /// table, FaceAndLine both. A value matching no case leaves both unchanged, and opacity is
        /// enabled for every style.
        /// </summary>
        private void UpdateColorState(ContourMap.DisplayMode displayStyle)
        {
            try
            {
                switch (displayStyle)
                {
                    case ContourMap.DisplayMode.Line:
                        m_comboBoxColorTable.Enabled = false;
                        m_buttonLineColor.Enabled = true;
                        break;
                    case ContourMap.DisplayMode.Face:
                        m_comboBoxColorTable.Enabled = true;
                        m_buttonLineColor.Enabled = false;
                        break;
                    case ContourMap.DisplayMode.FaceAndLine:
                        m_comboBoxColorTable.Enabled = true;
                        m_buttonLineColor.Enabled = true;
                        break;
                }
                m_trackBarTextBoxOpacity.Enabled = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Puts the given altitudes into the two boxes with m_isFocus false, so no ContourMap is
        /// changed or rebuilt by this call.
        /// </summary>
        public void UpdateMinAndMaxValue(double minValue, double maxValue)
        {
            m_isFocus = false;
            try
            {
                m_textBoxMinVisibleAltitude.Value = minValue;
                m_textBoxMaxVisibleAltitude.Value = maxValue;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isFocus = true;
            }
        }

        /// <summary>
        /// Applies the chosen style to every instance and rebuilds each map, then enables the color
        /// controls that style uses.
        /// </summary>
        private void m_comboBoxDisplayStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // The item's Data holds the DisplayMode stored by InitializeDisplayStyle.
                    ContourMap.DisplayMode displayStyle = (ContourMap.DisplayMode)(m_comboBoxDisplayStyle.SelectedItem as UI.ComboBoxItem).Data;
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].ContourMap.DisplayStyle = displayStyle;
                        // Build follows each property change in every handler so the new setting
                        // takes effect.
                        m_instances[i].ContourMap.Build();
                    }
                    UpdateColorState(displayStyle);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the selected color scheme to every instance that is not disposed.
        /// </summary>
        private void m_comboBoxColorTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus && m_instances != null && m_instances.Count > 0)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        if (!m_instances[i].IsDisposed)
                        {
                            // The scheme name is stored on the instance because UpdateData and the
                            // altitude handlers look the scheme up again by this name.
                            m_instances[i].ColorSchemeName = m_comboBoxColorTable.SelectedColorScheme.Name;
                            // The new table is derived by the toolkit from the map's current table
                            // and the chosen scheme.
                            m_instances[i].ContourMap.ColorDictTable = _RealspaceSpatialAnalystToolkit.GetColorDicTableByScheme(m_instances[i].ContourMap.ColorDictTable, m_comboBoxColorTable.SelectedColorScheme);
                            m_instances[i].ContourMap.Build();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the button's color to every map as its line color and rebuilds it.
        /// </summary>
        private void m_buttonLineColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].ContourMap.LineColor = m_buttonLineColor.Color;
                        m_instances[i].ContourMap.Build();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs on every text change of the slider box; for example a value of 70 sets Opacity to
        /// 30 on every map.
        /// </summary>
        private void m_trackBarTextBoxOpacity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].ContourMap.Opacity = 100 - m_trackBarTextBoxOpacity.Value;
                        m_instances[i].ContourMap.Build();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the interval from the box to every map as entered, without the int cast
        /// UpdateData uses for display.
        /// </summary>
        private void m_textBoxInterval_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].ContourMap.Interval = m_textBoxInterval.Value;
                        m_instances[i].ContourMap.Build();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Changing the lower visible altitude also rebuilds each map's color table, so the colors
        /// are recomputed for the new range.
        /// </summary>
        private void m_textBoxMinVisibleAltitude_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].ContourMap.MinVisibleAltitude = m_textBoxMinVisibleAltitude.Value;
                        // The table comes from the instance's stored scheme (index 0 if the name
                        // is not found) and the map's current min and max, with min already
                        // updated on the line above.
                        m_instances[i].ContourMap.ColorDictTable = m_instances[i].GetColorTable(UI.ColorSchemeManager.Manager.ColorSchemeList[Math.Max(UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_instances[i].ColorSchemeName), 0)], m_instances[i].ContourMap.MinVisibleAltitude, m_instances[i].ContourMap.MaxVisibleAltitude);
                        m_instances[i].ContourMap.Build();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Mirrors the minimum-altitude handler: the new max is stored first so GetColorTable
        /// receives it together with the current min.
        /// </summary>
        private void m_textBoxMaxVisibleAltitude_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].ContourMap.MaxVisibleAltitude = m_textBoxMaxVisibleAltitude.Value;
                        m_instances[i].ContourMap.ColorDictTable = m_instances[i].GetColorTable(UI.ColorSchemeManager.Manager.ColorSchemeList[Math.Max(UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName(m_instances[i].ColorSchemeName), 0)], m_instances[i].ContourMap.MinVisibleAltitude, m_instances[i].ContourMap.MaxVisibleAltitude);
                        m_instances[i].ContourMap.Build();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
