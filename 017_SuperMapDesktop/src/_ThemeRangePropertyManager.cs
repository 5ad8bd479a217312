/*
 * Builds and refreshes the property tabs for a range thematic layer. The constructor reuses the
 * range property control, plus the offset control for point datasets, from the controls cached by
 * GetControlByType. Missing controls are created and cached in m_dicThemeControlType. Each control
 * is bound to a ThemeRange built from the layer's theme, and the controls and captions go to
 * AddUserControlRange. ShowThemePropery rebinds the cached controls to a fresh ThemeRange and
 * shows the manager. ChangeExpressionList calls ChangeJoinFields with a joined recordset on tabs
 * bound to the given layer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _ThemeRangePropertyManager : _ThemePropertyManager
    {
        private System.ComponentModel.IContainer components = null;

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

        public _ThemeRangePropertyManager(Layer layer)
        {
            try
            {
                base.ThemeType = ThemeType.Range;
                ThemeRange theme = layer.Theme as ThemeRange;
                // These inherited lists are cleared so that only this build's controls and
                // captions reach AddUserControlRange.
                this.m_controls.Clear();
                this.m_controlNames.Clear();

                _ThemeRangeProperty unique = null;
                Control control= GetControlByType(_ThemePropertyManager.ThemeUserControlType.RangeProperty);
                if (control != null)
                {
                    unique = control as _ThemeRangeProperty;
                }
                else
                {
                    unique = new _ThemeRangeProperty();
                    m_dicThemeControlType.Add(ThemeUserControlType.RangeProperty, unique);
                }

                // The cached control is rebound only when it is tied to another map form or
                // another ThemeRange object. It receives a new ThemeRange constructed from the
                // layer's theme.
                if (unique.FormMap != this.FormMap || unique.ThemeRange != theme)
                {
                    unique.DatasetVector = layer.Dataset as DatasetVector;
                    unique.FormMap = this.FormMap;
                    unique.Layer = layer;
                    unique.ThemeRange = new ThemeRange(theme);
                }

                this.m_controls.Add(unique);
                this.m_controlNames.Add(MapViewResources.String_Theme_Property);

                // Only point datasets get the second, advanced tab with the offset control.
                if (layer.Dataset.Type == DatasetType.Point)
                {
                    _ThemeOffset themeOffset = null;
                    Control controlOffset = GetControlByType(_ThemePropertyManager.ThemeUserControlType.RangeAdvanced);
                    if (controlOffset != null)
                    {
                        themeOffset = controlOffset as _ThemeOffset;
                    }
                    else
                    {
                        themeOffset = new _ThemeOffset();
                        m_dicThemeControlType.Add(ThemeUserControlType.RangeAdvanced, themeOffset); 
                    }
                    if (themeOffset.FormMap != this.FormMap || themeOffset.ThemeWithOffset != theme)
                    {
                        themeOffset.FormMap = this.FormMap;
                        themeOffset.Layer = layer;
                        // The offset control is given the property control's ThemeRange value
                        // rather than the layer's theme object.
                        themeOffset.ThemeWithOffset = unique.ThemeRange;
                    }
                    this.m_controls.Add(themeOffset);
                    this.m_controlNames.Add(MapViewResources.String_Theme_Advanced);
                }

                // Captions are passed in the same order as the controls: property first, then
                // advanced.
                base.AddUserControlRange(m_controls.ToArray(), m_controlNames.ToArray());
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        public override void ShowThemePropery(Layer layer)
        {
            try
            {
                // Without a theme nothing is rebound, yet the manager is still made visible.
                if (layer.Theme!=null)
                {
                    // A single ThemeRange built here is given to both cached controls. Unlike in
                    // the constructor, they are rebound without checking their current form or
                    // theme.
                    ThemeRange theme = new ThemeRange(layer.Theme as ThemeRange);
                    Control control = GetControlByType(_ThemePropertyManager.ThemeUserControlType.RangeProperty);
                    if (control!=null)
                    {
                        (control as _ThemeRangeProperty).DatasetVector = layer.Dataset as DatasetVector;
                        (control as _ThemeRangeProperty).FormMap = this.FormMap;
                        (control as _ThemeRangeProperty).Layer = layer;
                        (control as _ThemeRangeProperty).ThemeRange = theme;
                    }
                    // The offset control is rebound whenever it is cached, even for a layer whose
                    // dataset is not a point dataset.
                    control = GetControlByType(_ThemePropertyManager.ThemeUserControlType.RangeAdvanced);
                    if (control != null)
                    {
                        (control as _ThemeOffset).FormMap = this.FormMap;
                        (control as _ThemeOffset).Layer = layer;
                        (control as _ThemeOffset).ThemeWithOffset = theme;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            // This sits outside the try, so the manager becomes visible even when rebinding
            // failed.
            this.Visible = true;
        }
        public override void ChangeExpressionList(Layer layer)
        {
            Recordset recordset = null;
            try
            {
                // One joined recordset serves every tab. It is disposed in the finally block
                // whether or not the updates succeed.
                recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(layer, true);
                foreach (TabPage tabpage in base.TabPages)
                {
                    // Each tab page must hold its control at index 0. An empty tab throws, which
                    // ends the loop and is logged below.
                    Control control = tabpage.Controls[0];
                    _ThemeRangeProperty rangeProperty = control as _ThemeRangeProperty;
                    // Only tabs bound to this same layer object receive the new fields.
                    if (rangeProperty!=null && rangeProperty.Layer==layer)
                    {
                        rangeProperty.ChangeJoinFields(recordset);
                    }
                    if (layer.Dataset.Type == DatasetType.Point)
                    {
                        _ThemeOffset themeOffset = control as _ThemeOffset;
                        if (themeOffset != null && themeOffset.Layer == layer)
                        {
                            themeOffset.ChangeJoinFields(recordset);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (recordset != null)
                {
                    recordset.Dispose();
                    recordset = null;
                }
            }
        }     
    }
}
