/*
 * Base for ribbon actions that edit one part of a 3D layer's display style. UpdateControlUI reads
 * the style of the first active layer in the active scene window into shared fields, derived
 * classes show it through UpdateControl and change it, and Run writes it back to every active
 * layer. Vector-file layers and non-CAD dataset layers with a vector setting supply one layer-wide
 * style. CAD dataset layers take the style from the selected geometries instead, and only while
 * the layer is editable. Window, tab, layer, selection and editability events all re-run
 * UpdateControlUI, and Enable reads the fields it left.
 */
using System;
using System.Linq;
using System.Drawing;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal abstract class _CtrlActionGeoStyle3D : CtrlAction
    {
        /// <summary>
        /// Style kind chosen by the assignStyleType overloads; derived actions use it to decide
        /// whether they apply.
        /// </summary>
        private LayerStyleType m_styleType = LayerStyleType.None;
        /// <summary>
        /// Style read from the first active layer, or cloned from a selected CAD geometry; null
        /// when no style applies.
        /// </summary>
        private GeoStyle3D m_geoStyle3D;
        /// <summary>
        /// True only when a style was found; Enable requires it together with a non-null style.
        /// </summary>
        private bool m_enable = false;
        private bool m_isThemeLayer = false;
        /// <summary>
        /// Tells Run whether there is anything to write back; it is set true wherever a style is
        /// found.
        /// </summary>
        internal bool m_needUpdateData = false;

        /// <summary>
        /// Layer whose style or selection is being edited, taken from the first active layer; Run
        /// points it at each CAD layer in turn.
        /// </summary>
        internal Layer3D m_layer3D = null;

        public _CtrlActionGeoStyle3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Reads the current state at creation. Because this reaches the abstract
            // UpdateControl, the derived override runs before the derived constructor body.
            FormScene_ActiveLayer3DsChanged(Application.ActiveForm, null);
        }

        #region 重写action事件
        /// <summary>
        /// 切换窗口
        /// </summary>
        public override void Activated(object sender, EventArgs e)
        {
            UpdateControlUI();
        }

        /// <summary>
        /// 选择窗口的Tab变化
        /// </summary>
        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControlUI();
        }
        /// <summary>
        /// 将控件的事件加载当前窗体,刷新属性表
        /// </summary>
        public override void FormScene_ActiveLayer3DsChanged(object sender, EventArgs e)
        {
            UpdateControlUI();
        }
        /// <summary>
        /// 对象选择，刷新属性表
        /// </summary>
        public override void SceneControl_ObjectSelectChanged(object sender, ObjectSelectChangedEventArgs e)
        {
            //将修改的样式应用于属性表设置的对象
            UpdateControlUI();
        }
        /// <summary>
        /// 图层编辑状态改变事件，刷新属性表
        /// </summary>
        public override void Layers_Layer3DEditableChanged(object sender, Layer3DEditableChangedEventArgs args)
        {
            //将修改的样式应用于当前显示图层
            UpdateControlUI();
        }
        #endregion

        /// <summary>
        /// 更新属性表
        /// </summary>
        public void UpdateControlUI()
        {
            try
            {
                // Reset first, so a layer type that matches no branch below leaves the action
                // disabled with no style.
                m_geoStyle3D = null;
                m_enable = false;
                m_styleType = LayerStyleType.None;
                
                IFormScene scene = Application.ActiveForm as IFormScene;
                if (scene.ActiveLayer3Ds.Length > 0)
                {
                    // Only the first active layer decides the style shown, even when several
                    // layers are active.
                    m_layer3D = scene.ActiveLayer3Ds[0];
                    #region 获得图层的GeoStyle3D对象
                    if (m_layer3D.Type == Layer3DType.Dataset)
                    {
                        if ((m_layer3D as Layer3DDataset).Dataset.Type == DatasetType.CAD)
                        {
                            // CAD styles live on each geometry, so they are only offered while the
                            // layer is editable and something is selected.
                            if (m_layer3D.IsEditable == false || m_layer3D.Selection == null || m_layer3D.Selection.Count <= 0)
                            {
                                m_geoStyle3D = null;
                                m_styleType = LayerStyleType.None;
                                m_needUpdateData = false;
                                m_enable = false;
                            }
                            else
                            {
                                // 对编辑状态进行处理
                                assignStyleType(m_layer3D.Selection);
                            }
                        }
                        else
                        {
                            // Other dataset layers carry one style for the whole layer in a vector
                            // additional setting; other setting types leave the fields reset.
                            if ((m_layer3D as Layer3DDataset).AdditionalSetting != null
                            && (m_layer3D as Layer3DDataset).AdditionalSetting.Type == Layer3DSettingType.VECTOR)
                            {
                                m_geoStyle3D = ((m_layer3D as Layer3DDataset).AdditionalSetting as Layer3DSettingVector).Style;
                                assignStyleType((m_layer3D as Layer3DDataset).Dataset.Type);
                                m_needUpdateData = true;
                                m_enable = true;
                            }
                        }
                        // The theme flag lets derived actions stay disabled on thematic layers.
                        m_isThemeLayer = (m_layer3D as Layer3DDataset).Theme != null ? true : false;
                    }
                    else if (m_layer3D.Type == Layer3DType.VectorFile)
                    {
                        m_geoStyle3D = (m_layer3D as Layer3DVectorFile).Style;
                        assignStyleType((m_layer3D as Layer3DVectorFile).DataType);
                        m_needUpdateData = true;
                        m_enable = true;
                    }
                    #endregion
                    // The derived class puts the freshly read style into its ribbon control.
                    UpdateControl();
                }
            }
            catch (Exception ex)
            {
                // Failures are only reported to the output window with their stack trace.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 修改CAD对象显示风格
        /// </summary>
        /// <param name="geoStyle3D"></param>
        protected void ChangeCADGeometryGeoStyle3D(GeoStyle3D geoStyle3D)
        {
            try
            {
                if (m_layer3D.Selection != null && m_layer3D.Selection.Count > 0)
                {
                    // Turns the selection into a recordset so each selected geometry can be read
                    // and written back.
                    Recordset recordset = m_layer3D.Selection.ToRecordset();
                    // When batch editing is available, edits are collected and committed together,
                    // up to _Toolkit.MaxRecordCount records per batch.
                    if (recordset.Batch != null)
                    {
                        recordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                        recordset.Batch.Begin();
                    }
                    if (recordset != null)
                    {
                        Geometry geo = null;
                        while (!recordset.IsEOF)
                        {
                            geo = recordset.GetGeometry();
                            // ChangeCADGeoStyle is the derived class's hook; it copies the
                            // property that action edits into the geometry's own style and keeps
                            // the rest.
                            if (geo is Geometry3D)
                            {
                                (geo as Geometry3D).Style3D = ChangeCADGeoStyle((geo as Geometry3D).Style3D, geoStyle3D);
                            }
                            recordset.Edit();
                            recordset.SetGeometry(geo);
                            // Without a batch each record is committed on its own; with one,
                            // Batch.Update after the loop commits them.
                            if (recordset.Batch == null)
                            {
                                recordset.Update();
                            }
                            // Each geometry is released on every pass, so the loop holds at most
                            // one at a time.
                            CommonToolkit.ReleaseGeometry(ref geo);
                            recordset.MoveNext();
                        }
                    }

                    if (recordset.Batch != null)
                    {
                        recordset.Batch.Update();
                    }
                    CommonToolkit.ReleaseRecordset(ref recordset);
                    // Redraws the layer so the edited geometries show their new style.
                    m_layer3D.UpdateData();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies every setting of style into newstyle by writing style to XML and reading it back.
        /// Returns false on empty XML, a failed FromXML or an exception, and the caller then skips
        /// the layer update.
        /// </summary>
        protected bool ChangeGeoStyle(GeoStyle3D style, GeoStyle3D newstyle)
        {
            bool result = false;
            try
            {
                string strStyle = style.ToXML();
                if (strStyle != string.Empty)
                {
                    result = newstyle.FromXML(strStyle);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        /// <summary>
        /// 设置CAD对象显示样式
        /// </summary>
        protected virtual GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            // The default hook leaves the geometry's style unchanged; derived actions override it
            // to copy one property from changeData, which Run passes as the current style.
            return style;
        }
        /// <summary>
        /// 修改样式
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormScene scene = Application.ActiveForm as IFormScene;
                // Unlike UpdateControlUI, writing back covers every active layer, not just the
                // first.
                for (int i = 0; i < scene.ActiveLayer3Ds.Length; i++)
                {
                    Layer3D layer3d = scene.ActiveLayer3Ds[i];
                    // Nothing is written when UpdateControlUI found no style.
                    if (m_needUpdateData == true)
                    {
                        if (layer3d is Layer3DDataset)
                        {
                            if ((layer3d as Layer3DDataset).Dataset.Type == DatasetType.CAD)
                            {
                                // ChangeCADGeometryGeoStyle3D works on m_layer3D, so the field is
                                // pointed at this layer for the call and restored afterwards.
                                Layer3D firstLayer = m_layer3D;
                                m_layer3D = layer3d;
                                ChangeCADGeometryGeoStyle3D(CurrentGeoStyle3D);
                                m_layer3D = firstLayer;
                            }
                            else if ((layer3d as Layer3DDataset).AdditionalSetting is Layer3DSettingVector)
                            {
                                // The edited style is copied into the layer's own style object,
                                // and the layer only redraws when the copy succeeded.
                                GeoStyle3D style = ((layer3d as Layer3DDataset).AdditionalSetting as Layer3DSettingVector).Style;
                                //增加一个判断 属性表中必须有数据 否则样式会变为默认值
                                if (style != null && ChangeGeoStyle(m_geoStyle3D, style))
                                {
                                    layer3d.UpdateData();
                                }
                            }
                        }
                        else if (layer3d is Layer3DVectorFile)
                        {
                            // Vector-file layers receive the same copy through their additional
                            // setting.
                            GeoStyle3D style = ((layer3d as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector).Style;
                            if (style != null && ChangeGeoStyle(m_geoStyle3D, style))
                            {
                                layer3d.UpdateData();
                            }
                        }
                    }
                }
                // A single refresh after all layers are updated.
                scene.SceneControl.Scene.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// XP控件默认使用
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            IFormScene scene = Application.ActiveForm as IFormScene;
            if (scene.ActiveLayer3Ds.Length > 0)
            {
                // Re-reads the first active layer, but the style and flag still come from the last
                // UpdateControlUI run.
                m_layer3D = scene.ActiveLayer3Ds[0];
                result = m_geoStyle3D != null && m_enable;
                if (m_layer3D is Layer3DDataset && (m_layer3D as Layer3DDataset).Dataset != null
                    && (m_layer3D as Layer3DDataset).Dataset.Type == DatasetType.CAD)
                {
                    // CAD layers also need edit mode and a non-empty selection, the same check as
                    // in UpdateControlUI.
                    result = false;
                    if (m_layer3D.IsEditable && m_layer3D.Selection != null && m_layer3D.Selection.Count > 0)
                    {
                        result = m_geoStyle3D != null && m_enable;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Derived actions show CurrentGeoStyle3D in their control here; it is called at the end of
        /// each UpdateControlUI that finds an active layer.
        /// </summary>
        internal abstract void UpdateControl();
        internal GeoStyle3D CurrentGeoStyle3D { get { return m_geoStyle3D; } }
        internal LayerStyleType CurrentLayerStyleType { get { return m_styleType; } }
        internal bool IsThemeLayer { get { return m_isThemeLayer; } }

        /// <summary>
        /// Maps a dataset type to a style kind: for example Network3D gives LineStyle, and any
        /// unlisted type such as CAD gives None.
        /// </summary>
        private void assignStyleType(DatasetType type)
        {
            switch (type)
            {
                case DatasetType.Point:
                case DatasetType.Point3D:
                    m_styleType = LayerStyleType.PointStyle;
                    break;
                case DatasetType.Line:
                case DatasetType.Network:
                case DatasetType.LineM:
                case DatasetType.Network3D:
                case DatasetType.Line3D:
                    m_styleType = LayerStyleType.LineStyle;
                    break;
                case DatasetType.Region:
                case DatasetType.Region3D:
                    m_styleType = LayerStyleType.FillStyle;
                    break;
                case DatasetType.Text:
                    m_styleType = LayerStyleType.TextStyle;
                    break;
                default:
                    m_styleType = LayerStyleType.None;
                    break;
            }
        }

        /// <summary>
        /// The same mapping for vector-file data types; anything other than point, line, region or
        /// text gives None.
        /// </summary>
        private void assignStyleType(Layer3DVectorFileDataType type)
        {
            try
            {
                if (type == Layer3DVectorFileDataType.Point)
                {
                    m_styleType = LayerStyleType.PointStyle;
                }
                else if (type == Layer3DVectorFileDataType.Line)
                {
                    m_styleType = LayerStyleType.LineStyle;
                }
                else if (type == Layer3DVectorFileDataType.Region)
                {
                    m_styleType = LayerStyleType.FillStyle;
                }
                else if (type == Layer3DVectorFileDataType.Text)
                {
                    m_styleType = LayerStyleType.TextStyle;
                }
                else
                {
                    m_styleType = LayerStyleType.None;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Walks every selected CAD record and clones the style of each 3D geometry that has one,
        /// so the last selected geometry's style and kind are what the action shows.
        /// </summary>
        private void assignStyleType(Selection3D selection)
        {
            try
            {
                if (m_layer3D.Type == Layer3DType.Dataset
                    && (m_layer3D as Layer3DDataset).Dataset.Type == DatasetType.CAD)
                {
                    Recordset recordset = null;
                    if (m_layer3D.Selection != null && m_layer3D.Selection.Count > 0)
                    {
                        recordset = m_layer3D.Selection.ToRecordset();
                        if (recordset != null)
                        {
                            Geometry geo = null;
                            while (!recordset.IsEOF)
                            {
                                geo = recordset.GetGeometry();
                                if (geo is Geometry3D)
                                {
                                    Geometry3D geo3D = geo as Geometry3D;
                                    if (geo3D.Style3D != null)
                                    {
                                        m_geoStyle3D = (geo as Geometry3D).Style3D.Clone();
                                        assignStyleType(geo.Type);
                                        m_needUpdateData = true;
                                        m_enable = true;
                                    }
                                    else
                                    {
                                        // A 3D geometry without a style stops the walk with a
                                        // fresh default style and no style kind, yet editing is
                                        // still enabled.
                                        m_geoStyle3D = new GeoStyle3D();
                                        m_styleType = LayerStyleType.None;
                                        m_needUpdateData = true;
                                        m_enable = true;
                                        break;
                                    }
                                }                                
                                else
                                {
                                    // Any non-3D geometry disables the action for the whole
                                    // selection.
                                    m_geoStyle3D = null;
                                    m_styleType = LayerStyleType.None;
                                    m_needUpdateData = false;
                                    m_enable = false;
                                    break;
                                }
                                if (geo != null)
                                {
                                    geo.Dispose();
                                    //释放gemotry对象，避免卡顿
                                    geo = null;
                                }
                                recordset.MoveNext();
                            }
                            // After a break the current geometry has not yet been disposed, so it
                            // is released here.
                            if (geo!=null)
                            {
                                geo.Dispose();
                                geo = null;
                            }
                            CommonToolkit.ReleaseRecordset(ref recordset);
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
        /// 对象统一设置接口，适用于CAD对象.
        /// </summary>
        /// <param name="type"></param>
        private void assignStyleType(GeometryType type)
        {
            // Maps a CAD geometry type to a style kind: for example GeoBox gives FillStyle, and
            // any type not listed falls to None.
            switch (type)
            {
                case GeometryType.GeoPoint:
                case GeometryType.GeoPoint3D:
                case GeometryType.GeoPlacemark:
                    m_styleType = LayerStyleType.PointStyle;
                    break;
                case GeometryType.GeoLine:
                case GeometryType.GeoLine3D:
                    m_styleType = LayerStyleType.LineStyle;
                    break;
                case GeometryType.GeoRegion:
                case GeometryType.GeoRegion3D:
                case GeometryType.GeoBox:
                    m_styleType = LayerStyleType.FillStyle;
                    break;
                default:
                    m_styleType = LayerStyleType.None;
                    break;
            }
        }
    }
}
