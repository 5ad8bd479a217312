/*
 * Builds and refreshes the two tabs for editing a unique-values theme: a property control and an
 * offset control shown as the advanced tab. The constructor reuses a control registered under its
 * ThemeUserControlType or creates and registers one, rebinds it only when its map form or theme
 * differs, and collects both in m_controls with their captions in m_controlNames before adding
 * them in a single AddUserControlRange call. Both controls work on one copy of the layer's
 * ThemeUnique. ShowThemePropery rebinds them to a fresh copy, and ChangeExpressionList hands the
 * join recordset to the controls bound to the given layer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    class _ThemeUniquePropertyManager : _ThemePropertyManager
    {
        private System.ComponentModel.IContainer components;

        public _ThemeUniquePropertyManager(Layer layer)
        {
            try
            {
                this.ThemeType = ThemeType.Unique;

                ThemeUnique theme = layer.Theme as ThemeUnique;
                _ThemeUniqueProperty uniqueUserControl = null;
                // Null means no control of this type is registered yet; the new one is stored in
                // m_dicThemeControlType so later lookups find it.
                Control control = this.GetControlByType(ThemeUserControlType.UniqueProperty);
                if (control != null)
                {
                    uniqueUserControl = control as _ThemeUniqueProperty;
                }
                else
                {
                    uniqueUserControl = new _ThemeUniqueProperty();
                    this.m_dicThemeControlType.Add(ThemeUserControlType.UniqueProperty, uniqueUserControl);
                }
                //只有当uniqueUsercontrol或者theme和当前主题不一样时，才重新设置uniqueUserControl
                if (uniqueUserControl.FormMap != this.FormMap||uniqueUserControl.ThemeUnique!=theme)
                {
                    // Runs only when the map form or theme differs; an unchanged control keeps the
                    // copy it already holds.
                    uniqueUserControl.DatasetVector = layer.Dataset as DatasetVector;
                    uniqueUserControl.FormMap = this.FormMap;
                    uniqueUserControl.Layer = layer;
                   
                    //要让清除和保存对主题的设置有效，不能直接在uniqueUserControl.Theme上操作
                    uniqueUserControl.ThemeUnique = new ThemeUnique(theme);
                }
                // Controls and captions are appended in the same order, property first, so the two
                // arrays passed to AddUserControlRange stay in step.
                this.m_controls.Add(uniqueUserControl);
                this.m_controlNames.Add(MapViewResources.String_Theme_Property);

                _ThemeOffset themeUniqueOffset = null;
                control = this.GetControlByType(ThemeUserControlType.UniqueAdvanced);
                if (control != null)
                {
                    themeUniqueOffset = control as _ThemeOffset;
                }
                else
                {
                    themeUniqueOffset = new _ThemeOffset();
                    this.m_dicThemeControlType.Add(ThemeUserControlType.UniqueAdvanced, themeUniqueOffset);
                }
                if (themeUniqueOffset.FormMap != this.FormMap || themeUniqueOffset.ThemeWithOffset != theme)
                {
                    // Unlike the property control, the offset control gets no DatasetVector; it
                    // takes the map form, the layer and the property control's theme object, so
                    // both tabs edit the same copy.
                    themeUniqueOffset.FormMap = this.FormMap;
                    themeUniqueOffset.Layer = layer;
                    //uniqueUserControl和themeUniqueOffset的主题一致
                    themeUniqueOffset.ThemeWithOffset = uniqueUserControl.ThemeUnique;
                }
                this.m_controls.Add(themeUniqueOffset);
                this.m_controlNames.Add(MapViewResources.String_Theme_Advanced);
                //这个方法一定要调用，否则会出现无主题界面的情况
                this.AddUserControlRange(this.m_controls.ToArray(), this.m_controlNames.ToArray());
            }
            catch (Exception ex)
            {
                // A failure is only logged; construction still completes, possibly with no tabs
                // added.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void ShowThemePropery(SuperMap.Mapping.Layer layer)
        {
            try
            {
                // One new copy of the layer's ThemeUnique is shared by both controls; a layer
                // without a theme leaves them as they are.
                if (layer.Theme != null)
                {
                    //设置uniqueUserControl和uniqueOffetContorl的主题
                    ThemeUnique theme = new ThemeUnique(layer.Theme as ThemeUnique);
                    Control uniqueUserControl = this.GetControlByType(ThemeUserControlType.UniqueProperty);
                    if (uniqueUserControl != null)
                    {
                        (uniqueUserControl as _ThemeUniqueProperty).DatasetVector = layer.Dataset as DatasetVector;
                        (uniqueUserControl as _ThemeUniqueProperty).FormMap = this.FormMap;
                        (uniqueUserControl as _ThemeUniqueProperty).Layer = layer;
                        (uniqueUserControl as _ThemeUniqueProperty).ThemeUnique = theme;
                    }
                    uniqueUserControl = this.GetControlByType(ThemeUserControlType.UniqueAdvanced);
                    if (uniqueUserControl != null)
                    {
                        (uniqueUserControl as _ThemeOffset).FormMap = this.FormMap;
                        (uniqueUserControl as _ThemeOffset).Layer = layer;
                        (uniqueUserControl as _ThemeOffset).ThemeWithOffset = theme;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Outside the try, so the manager is shown even when the layer has no theme or the
            // update threw.
            this.Visible = true;
        }

        public override void ChangeExpressionList(Layer layer)
        {
            Recordset recordset = null;
            try
            {
                // A single recordset serves every tab and is disposed in the finally block,
                // whether or not an exception occurred.
                recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(layer, true);

                foreach (TabPage tabPage in this.TabPages)
                {
                    Control control = tabPage.Controls[0];
                    _ThemeUniqueProperty themeUniqueProperty = control as _ThemeUniqueProperty;
                    if (themeUniqueProperty != null && themeUniqueProperty.Layer == layer)
                    {
                        themeUniqueProperty.ChangeJoinFields(recordset);
                    }

                    // The offset tab is refreshed only for point datasets; for other dataset types
                    // only the property control receives the recordset.
                    if (layer.Dataset.Type == DatasetType.Point)
                    {
                        _ThemeOffset themeUniqueOffset = control as _ThemeOffset;
                        if (themeUniqueOffset != null && themeUniqueOffset.Layer == layer)
                        {
                            themeUniqueOffset.ChangeJoinFields(recordset);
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
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes the components container only when managed resources are being released and the
        /// container exists, then defers to the base class.
        /// </summary>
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
    }
}
