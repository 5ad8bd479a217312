/*
 * Builds and refreshes the two tabs used to edit a graph theme, a property control and an advanced
 * control. The constructor reuses a control already registered under its ThemeUserControlType or
 * creates and registers one, rebinds it to the layer only when its map form or theme differs, and
 * adds both as tabs. Both controls edit one shared copy of the layer's ThemeGraph, so changes in
 * either tab stay consistent. ShowThemePropery rebinds both to a fresh copy, and
 * ChangeExpressionList pushes join-table fields to the controls bound to a given layer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _ThemeGraphPropertyManager : _ThemePropertyManager
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the components container only when managed resources are being released and the
        /// container exists, then lets the base class release the rest.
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

        /// <summary>
        /// 初始化图表专题图的属性控件
        /// </summary>
        public _ThemeGraphPropertyManager(Layer layer)
        {
            try
            {
                this.ThemeType =  ThemeType.Graph;

                ThemeGraph theme = layer.Theme as ThemeGraph;
                _ThemeGraphProperty graphUserControl = null;
                // A null result means no control of this type is registered yet; the new one is
                // stored in m_dicThemeControlType so later lookups return it.
                Control control = this.GetControlByType(ThemeUserControlType.GraphProperty);

                if (control != null)
                {
                    graphUserControl = control as _ThemeGraphProperty;
                }
                else
                {
                    graphUserControl = new _ThemeGraphProperty();
                    this.m_dicThemeControlType.Add(ThemeUserControlType.GraphProperty, graphUserControl);
                }
                //只有当graphPropertyCtrl或者theme和当前主题不一样时，才重新设置graphPropertyCtrl
                if (graphUserControl.FormMap != this.FormMap || graphUserControl.ThemeGraph != theme)
                {
                    // Reached only when the map form or theme differs; otherwise the control keeps
                    // the copy it already holds, with any edits made in it.
                    graphUserControl.DatasetVector = layer.Dataset as DatasetVector;
                    graphUserControl.FormMap = this.FormMap;
                    graphUserControl.Layer = layer;

                    //要让清除和保存对主题的设置有效，不能直接在graphUserControl.Theme上操作
                    graphUserControl.ThemeGraph = new ThemeGraph(theme);
                }

                _ThemeGraphAdvance graphAdvance = null;
                control = this.GetControlByType(ThemeUserControlType.GraphAdvance);
                if (control != null)
                {
                    graphAdvance = control as _ThemeGraphAdvance;
                }
                else
                {
                    graphAdvance = new _ThemeGraphAdvance();
                    this.m_dicThemeControlType.Add(ThemeUserControlType.GraphAdvance, graphAdvance);
                }
                if (graphAdvance.FormMap != this.FormMap || graphAdvance.ThemeGraph != theme)
                {
                    // When rebound, the advanced control takes the very object held by the
                    // property control rather than another copy, so edits in one tab are seen in
                    // the other.
                    graphAdvance.DatasetVector = layer.Dataset as DatasetVector;
                    graphAdvance.FormMap = this.FormMap;
                    graphAdvance.Layer = layer;
                    
                    //graphPropertyCtrl和graphAdvanceCtrl的主题一致
                    graphAdvance.ThemeGraph = graphUserControl.ThemeGraph;
                }
                // Tabs appear in call order: property first, advanced second.
                this.AddUserControl(graphUserControl, MapViewResources.String_Theme_Property);
                this.AddUserControl(graphAdvance, MapViewResources.String_Theme_Advanced);
            }
            catch (Exception ex)
            {
                // A failure is only logged; construction still completes, possibly with fewer
                // tabs.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示图表专题图界面
        /// </summary>
        /// <param name="layer"></param>
        public override void ShowThemePropery(Layer layer)
        {
            try
            {
                // One new copy of the layer's theme is handed to both controls; a layer without a
                // theme leaves them as they are.
                if (layer.Theme != null)
                {
                    //设置graphPropertyUserControl的主题
                    ThemeGraph tgTheme = new ThemeGraph(layer.Theme as ThemeGraph);

                    Control graphUserControl = this.GetControlByType(ThemeUserControlType.GraphProperty);
                    if (graphUserControl != null)
                    {
                        (graphUserControl as _ThemeGraphProperty).DatasetVector = layer.Dataset as DatasetVector;
                        (graphUserControl as _ThemeGraphProperty).FormMap = this.FormMap;
                        (graphUserControl as _ThemeGraphProperty).Layer = layer;
                        (graphUserControl as _ThemeGraphProperty).ThemeGraph = tgTheme;
                    }
                    //设置graphAdvanceCtrl的主题
                    graphUserControl = this.GetControlByType(ThemeUserControlType.GraphAdvance);
                    if (graphUserControl != null)
                    {
                        (graphUserControl as _ThemeGraphAdvance).DatasetVector = layer.Dataset as DatasetVector;
                        (graphUserControl as _ThemeGraphAdvance).FormMap = this.FormMap;
                        (graphUserControl as _ThemeGraphAdvance).Layer = layer;
                        (graphUserControl as _ThemeGraphAdvance).ThemeGraph = tgTheme;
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


        /// <summary>
        /// 如果在集合的属性字段中有关联表的属性字段那么就重新设置影响的值
        /// </summary>
        /// <param name="layer"></param>
        public override void ChangeExpressionList(Layer layer)
        {
            // The join recordset and field info are fetched once per call; the property control
            // receives the field info, the advanced control the recordset, and only controls bound
            // to this same layer are updated.
            Recordset recordset = null;
            try
            {
                recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(layer, true);
                FieldInfoExCollection fieldInforEx = CommonToolkit.RecordsetWrap.GetJoinFieldInfoExCollection(layer);
                Control control = null;
                foreach (TabPage tabPage in this.TabPages)
                {
                    // Each page is expected to host its editor as its first control; the as-casts
                    // decide which kind it is, and a page matching neither is skipped.
                    control = tabPage.Controls[0];
                    _ThemeGraphProperty themeGraphProperty = control as _ThemeGraphProperty;
                    if (themeGraphProperty != null && themeGraphProperty.Layer == layer)
                    {
                        themeGraphProperty.ChangeJoinFields(fieldInforEx);
                    }

                    _ThemeGraphAdvance themeGraphAdvance = control as _ThemeGraphAdvance;
                    if (themeGraphAdvance != null && themeGraphAdvance.Layer == layer)
                    {
                        themeGraphAdvance.ChangeJoinFields(recordset);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Disposed after every tab has been visited or an exception has been logged.
                if (recordset != null)
                {
                    recordset.Dispose();
                }
            }
        }
    }
}
