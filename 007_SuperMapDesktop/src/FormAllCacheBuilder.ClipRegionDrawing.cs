/*
 * Lets the user define the clipping region for cache building, either by drawing a rectangle or
 * freehand polygon or by selecting region objects, on every map and scene window in m_mapForms and
 * m_scenes. The draw and select buttons save each control's current action, swap in the needed
 * action and event handlers, and hide this dialog. Tracked, selection and drawing-finished events
 * then pass the geometry to SetBounds or SetGeoRegion and afterwards call AfterSetClipRegion.
 * Those two write the result into the parameter object of each selected grid row (or into
 * CacheBuilderScene) and into the bounds text boxes. The handlers rely on fields filled by the
 * buttons, such as m_registerAction, m_beforeStore and m_sceneDraws, so a button must be clicked
 * before its events are handled. Also included are helpers for the map tracking layer, for opening
 * a finished cache's scene in a new window, and for extracting field names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using System.IO;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public partial class FormAllCacheBuilder
    {
        private void m_tabControl_SelectedIndexChanged(Object sender, EventArgs e)
        {
        }

        private void m_checkBoxCeiling_CheckedChanged(Object sender, EventArgs e)
        {
        }

        private void m_buttonDrawBounds_Click(Object sender, EventArgs e)
        {
            // Rectangle mode: the stored action makes MapControl_Tracked and
            // sceneDraw_GeometryDrawn use only the bounds of the drawn shape.
            RegsiterMapAndSceneControl(SuperMap.UI.Action.DrawRectangle2D);
        }

        private void m_buttonDrawPoly_Click(Object sender, EventArgs e)
        {
            // Freehand mode: the handlers treat the drawn shape as a region instead of taking its
            // bounding rectangle.
            RegsiterMapAndSceneControl(SuperMap.UI.Action.DrawFreehand);
        }

        /// <summary>
        /// Puts every open map and scene into drawing mode for the given action, then hides the
        /// dialog so the user can draw in those windows.
        /// </summary>
        private void RegsiterMapAndSceneControl(SuperMap.UI.Action action)
        {
            try
            {
                // The drawing handlers read this later to decide between SetBounds and
                // SetGeoRegion.
                m_registerAction = action;
                // New dictionaries are made on each click, so entries from an earlier registration
                // are dropped. m_beforeStore keeps each map's previous action and track mode.
                m_beforeStore = new Dictionary<IFormMap, MapStateStore>();
                m_sceneDraws = new Dictionary<IFormScene, _DrawGeoRectangleOnScene>();
                m_scenesRestore = new Dictionary<IFormScene, Action3D>();
                m_geometryTag = "tempGeoRegion";

                // 自动切图有可能会存在一个Workspace中有多个地图或多个场景。则多个地图都要进行交互
                foreach (IFormMap mapForm in m_mapForms)
                {
                    // The old state is captured before the action is changed below. The indexer
                    // overwrites, so a duplicate form simply replaces its own entry.
                    m_beforeStore[mapForm] = new MapStateStore(mapForm.MapControl.Action, mapForm.MapControl.TrackMode);

                    // Each handler is unsubscribed before it is subscribed. Removing a handler
                    // that was never attached does nothing, so repeated clicks still leave exactly
                    // one subscription per event.
                    mapForm.MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
                    ((Control)(mapForm.MapControl)).MouseDown -= new MouseEventHandler(MapControl_MouseClick);
                    ((Form)(mapForm)).Closing -= new CancelEventHandler(Form3DMapCacheBuilder_Closing);

                    // The chosen action and Track mode make the next drag on the map a drawing,
                    // and its finished geometry arrives in MapControl_Tracked.
                    mapForm.MapControl.TrackMode = TrackMode.Track;
                    mapForm.MapControl.Action = action;
                    mapForm.MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
                    ((Control)(mapForm.MapControl)).MouseDown += new MouseEventHandler(MapControl_MouseClick);
                    ((Form)(mapForm)).Closing += new CancelEventHandler(Form3DMapCacheBuilder_Closing);
                }
                foreach (IFormScene scene in m_scenes)
                {
                    // Add throws on a duplicate key. Because the dictionary was just created, that
                    // only happens if m_scenes lists the same scene twice, and the catch below
                    // would then report it.
                    m_scenesRestore.Add(scene, scene.SceneControl.Action);

                    // Each scene gets its own drawing helper. Its GeometryDrawn event feeds
                    // sceneDraw_GeometryDrawn, and the helper is kept in m_sceneDraws under that
                    // scene.
                    _DrawGeoRectangleOnScene sceneDraw = new _DrawGeoRectangleOnScene();
                    sceneDraw.GeometryDrawn -= new GeometryDrawnEventHandler(sceneDraw_GeometryDrawn);
                    sceneDraw.GeometryDrawn += new GeometryDrawnEventHandler(sceneDraw_GeometryDrawn);
                    m_sceneDraws[scene] = sceneDraw;

                    // Only rectangle mode adds the right-click scene handler. That handler acts
                    // only when the scene's action is SelectVectorObject.
                    if (action == SuperMap.UI.Action.DrawRectangle2D)
                    {
                        sceneDraw.DrawRectangle2D(scene.SceneControl);
                        ((Control)(scene.SceneControl)).MouseDown -= new MouseEventHandler(SceneControl_MouseClick);
                        ((Control)(scene.SceneControl)).MouseDown += new MouseEventHandler(SceneControl_MouseClick);
                    }
                    else
                    {
                        // Polygon mode: the finished shape arrives as a GeoRegion3D in
                        // sceneDraw_GeometryDrawn.
                        sceneDraw.DrawPolygon(scene.SceneControl);
                    }
                    ((Form)(scene)).Closing -= new CancelEventHandler(this.FormVectorCacheBuilder_Closing);
                    ((Form)(scene)).Closing += new CancelEventHandler(this.FormVectorCacheBuilder_Closing);
                }

                // Reached only if every map and scene was set up without an exception. Otherwise
                // the dialog stays visible.
                Hide();
            }
            catch (Exception ex)
            {
                // The stack trace goes to the application's output window, and any controls
                // already changed keep their new state.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Selection mode: the user picks existing region objects on maps (multi-select) or vector
        /// objects in scenes. The union of the picked objects becomes the clip region.
        /// </summary>
        private void m_buttonGeometryBounds_Click(Object sender, EventArgs e)
        {

            try
            {
                // 自动切图有可能会存在一个Workspace中有多个地图或多个场景。则多个地图都要进行交互
                m_beforeStore = new Dictionary<IFormMap, MapStateStore>();
                // Map actions are saved to m_beforeStore as in drawing mode. m_sceneDraws and
                // m_scenesRestore are not reset here.
                foreach (IFormMap form in m_mapForms)
                {
                    m_beforeStore[form] = new MapStateStore(form.MapControl.Action, form.MapControl.TrackMode);

                    form.MapControl.GeometrySelected -= new GeometrySelectedEventHandler(MapControl_GeometrySelected);
                    ((Control)(form.MapControl)).MouseDown -= new MouseEventHandler(MapControl_MouseClick);
                    ((Form)(form)).Closing -= new CancelEventHandler(Form3DMapCacheBuilder_Closing);

                    // SelectMulti is also the action that MapControl_MouseClick checks before it
                    // treats a right-click as "finish selecting".
                    form.MapControl.Action = SuperMap.UI.Action.SelectMulti;
                    form.MapControl.TrackMode = TrackMode.Track;
                    form.MapControl.GeometrySelected += new GeometrySelectedEventHandler(MapControl_GeometrySelected);
                    ((Control)(form.MapControl)).MouseDown += new MouseEventHandler(MapControl_MouseClick);
                    ((Form)(form)).Closing += new CancelEventHandler(Form3DMapCacheBuilder_Closing);
                }
                foreach (IFormScene scene in m_scenes)
                {
                    // 暂时使用该类型选择(参考打印/出图里面的方式)---Vector
                    scene.SceneControl.Action = Action3D.SelectVectorObject;
                    // Same remove-then-add pattern as in drawing mode, which keeps a single
                    // subscription per scene.
                    scene.SceneControl.ObjectSelected -= new ObjectSelectedEventHandler(SceneControl_ObjectSelected);
                    ((Control)(scene.SceneControl)).MouseDown -= new MouseEventHandler(SceneControl_MouseClick);
                    ((Form)(scene)).Closing -= new CancelEventHandler(this.FormVectorCacheBuilder_Closing);

                    scene.SceneControl.ObjectSelected += new ObjectSelectedEventHandler(SceneControl_ObjectSelected);
                    ((Control)(scene.SceneControl)).MouseDown += new MouseEventHandler(SceneControl_MouseClick);
                    ((Form)(scene)).Closing += new CancelEventHandler(this.FormVectorCacheBuilder_Closing);
                }
                Hide();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从地图上用鼠标拉出一个范围（Rectangle）或者多边形（Geomentry）[追踪事件处理]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_Tracked(Object sender, TrackedEventArgs e)
        {
            // The mode chosen by the last draw button decides how the tracked geometry is used.
            if (m_registerAction == SuperMap.UI.Action.DrawRectangle2D)
            {
                // Only the envelope of the drawn shape is kept. With isScene false, SetBounds
                // assigns it directly as each row's Bounds.
                SetBounds(e.Geometry.Bounds, false, null);
            }
            else
            {
                // If the tracked geometry is not a GeoRegion, the cast yields null and
                // SetGeoRegion leaves everything unchanged.
                SetGeoRegion(e.Geometry as GeoRegion, null, null);
            }
            AfterSetClipRegion();
        }

        private void MapControl_GeometrySelected(object sender, GeometrySelectedEventArgs e)
        {
            // While Shift is held the user is still adding objects, so nothing is built. Releasing
            // Shift on the next selection, or right-clicking, commits the selection.
            if (Control.ModifierKeys != Keys.Shift)
            {
                DoMapControlGeometrySelected(sender as MapControl);
                AfterSetClipRegion();
            }
        }

        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click in multi-select mode commits whatever is selected at that moment as
            // the clip region.
            if (e.Button == MouseButtons.Right &&
                ((MapControl)sender).Action == SuperMap.UI.Action.SelectMulti)
            {
                // Proceeds only when a button has registered at least one map, or a draw button
                // has registered a scene.
                if (m_beforeStore.Count > 0 || m_sceneDraws.Count > 0)
                {
                    DoMapControlGeometrySelected(sender as MapControl);

                    AfterSetClipRegion();
                }
            }
        }

        /// <summary>
        /// Merges the selected region objects of a single layer into one GeoRegion and passes it to
        /// SetGeoRegion with the coordinate systems needed for reprojection.
        /// </summary>
        private void DoMapControlGeometrySelected(MapControl mapControl)
        {
            Recordset recordsetSelection = null;
            try
            {
                // 将选择对象包含的 GeoRegion 的信息合并到 geoRegion 对象中，如果是动态投影的，记录地图的坐标系统。
                GeoRegion geoRegion = new GeoRegion();

                // 只让处理第一个图层，为了程序处理方便，有可能所有图层都选择对象，目前先做这样的处理
                Layer processingLayer = null;
                PrjCoordSys recordsetPrjCoordSys = null;
                PrjCoordSys mapPrjCoordSys = null;
                List<Layer> hasSelectionLayers = new List<Layer>();
                // Layers are visited in the order CommonToolkit returns them. Only the first layer
                // that yields selected records is used.
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(mapControl.Map);
                foreach (Layer layer in layers)
                {
                    // Once a layer has supplied records, the remaining layers are skipped.
                    if (processingLayer != null)
                    {
                        break;
                    }
                    // Layers whose selection is not Region, Region3D or CAD are added to
                    // hasSelectionLayers but add no geometry.
                    if (layer.Selection != null && layer.Selection.Count > 0)
                    {
                        hasSelectionLayers.Add(layer);
                        if (layer.Dataset.Type == DatasetType.Region || layer.Dataset.Type == DatasetType.Region3D || layer.Dataset.Type == DatasetType.CAD)
                        {
                            // The source coordinate system comes from the selection's dataset and
                            // is used as sourcePrjCoordSys.
                            recordsetSelection = layer.Selection.ToRecordset();
                            recordsetPrjCoordSys = recordsetSelection.Dataset.PrjCoordSys;
                            while (!recordsetSelection.IsEOF)
                            {
                                // processingLayer is set only when the recordset has at least one
                                // record, so an empty selection does not stop the layer loop.
                                if (processingLayer == null)
                                {
                                    processingLayer = layer;
                                }
                                Geometry geometry = recordsetSelection.GetGeometry();
                                if (geometry is GeoRegion)
                                {
                                    GeoRegion region = geometry as GeoRegion;
                                    // Every part of every selected region is appended. For
                                    // example, selected regions with 1 and 3 parts give a merged
                                    // region with 4 parts.
                                    for (int i = 0; i < region.PartCount; i++)
                                    {
                                        geoRegion.AddPart(region[i]);
                                    }

                                    // The map's coordinate system is recorded only when dynamic
                                    // projection is on. Otherwise the target stays null.
                                    if (mapControl.Map.IsDynamicProjection)
                                    {
                                        mapPrjCoordSys = mapControl.Map.PrjCoordSys;
                                    }
                                }
                                // Non-region geometries, such as CAD points or lines, are skipped
                                // but the cursor still advances.
                                recordsetSelection.MoveNext();
                            }
                        }
                    }
                }

                // 后面在对参数是否需要进坐标修改时很重要
                if (geoRegion.PartCount > 0)
                {
                    // A selection without region parts changes nothing.
                    SetGeoRegion(geoRegion, recordsetPrjCoordSys, mapPrjCoordSys);
                }

            }
            catch (Exception ex)
            {
            }
            finally
            {
                // The recordset is released even when an exception was thrown, and that exception
                // is swallowed without output.
                CommonToolkit.ReleaseRecordset(ref recordsetSelection);
            }
        }

        /// <summary>
        /// Handles the end of drawing in a scene. The stored mode decides between bounds and
        /// polygon.
        /// </summary>
        private void sceneDraw_GeometryDrawn(object sender, GeometryDrawnEventArgs e)
        {
            if (e.Geometry != null)
            {
                if (m_registerAction == SuperMap.UI.Action.DrawRectangle2D)
                {
                    // Passing isScene true with the control makes SetBounds store a four-corner
                    // ClipRegion instead of Bounds.
                    SetBounds(e.Geometry.Bounds, true, e.SceneControl);
                }
                // 草绘结束
                else if (e.Geometry != null && e.Geometry is GeoRegion3D)
                {
                    // Only the first part of the 3D region is used. Its points become 2D
                    // coordinates with no coordinate system conversion.
                    GeoRegion3D geometry = e.Geometry as GeoRegion3D;
                    Point2Ds point2Ds = geometry[0].ToPoint2Ds();
                    GeoRegion region = new GeoRegion(point2Ds);
                    SetGeoRegion(region, null, null);
                }
            }

            // Runs even when no geometry was produced.
            AfterSetClipRegion();
        }

        private void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
        {

            // Any scene selection immediately becomes the clip region. There is no Shift check
            // here, unlike the map handler.
            DoSceneControlGeometrySelected(sender as SceneControl);

            AfterSetClipRegion();
        }

        private void SceneControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Right-click commits the selection only while the scene is in SelectVectorObject
            // mode.
            if (e.Button == MouseButtons.Right && ((SuperMap.UI.SceneControl)sender).Action == Action3D.SelectVectorObject)
            {
                DoSceneControlGeometrySelected(sender as SceneControl);

                AfterSetClipRegion();
            }
        }

        /// <summary>
        /// Takes the first selected region found in a dataset layer of the scene and sets it as the
        /// clip region, with WGS 1984 longitude/latitude as the target system.
        /// </summary>
        private void DoSceneControlGeometrySelected(SceneControl sceneControl)
        {
            Recordset recordset = null;
            try
            {
                GeoRegion region = null;
                PrjCoordSys regionPcs = null;
                // The selections are returned as an array and are walked until a region is found.
                Selection3D[] selections = sceneControl.Scene.FindSelection(true);
                if (selections.Length > 0)
                {
                    foreach (Selection3D selection3D in selections)
                    {
                        if (selection3D.Layer is Layer3DDataset)
                        {
                            // Any recordset opened for a previous selection is disposed first, so
                            // at most one stays open.
                            if (recordset != null)
                            {
                                recordset.Dispose();
                                recordset = null;
                            }
                            recordset = selection3D.ToRecordset();
                            try
                            {
                                // Errors while reading the geometry are ignored. A non-region
                                // object gives null and the next selection is tried.
                                region = recordset.GetGeometry() as GeoRegion;
                            }
                            catch { }
                            if (region != null)
                            {
                                regionPcs = recordset.Dataset.PrjCoordSys;
                                // The first region found ends the search, and its dataset's system
                                // is the source.
                                break;
                            }
                        }
                    }
                }

                /***********setGeoRegion**********
                 * def:设置裁剪范围及坐标系，地形，立体模型缓存都是基于wgs84坐标系的，而裁剪面可能是各种坐标系
                 *目前默认场景都是在地理坐标系中完成的，（场景控件上画的裁剪面，或者传入的对象，甚至当前场景中
                 *的对象）。预留坐标单位，sceneControl.Action(取裁剪面是场景中交互得到的还是传入的)
                 ************************************/
                {
                    // The target is built as a geographic WGS 1984 longitude/latitude system to
                    // match the scene's coordinates.
                    PrjCoordSys sceneControlPcs = new PrjCoordSys();
                    sceneControlPcs.Type = PrjCoordSysType.EarthLongitudeLatitude;
                    sceneControlPcs.GeoCoordSys = new GeoCoordSys(GeoCoordSysType.WGS1984, GeoSpatialRefType.SpatialRefEarthLongitudeLatitude);
                    // If no region was found, region is null and SetGeoRegion makes no change.
                    SetGeoRegion(region, regionPcs, sceneControlPcs);
                    CommonToolkit.ReleaseGeometry(ref region);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                CommonToolkit.ReleaseRecordset(ref recordset);
            }
        }

        /// <summary>
        /// 通过选择数据集来设置调用设计的范围。必须符合下面的要求
        /// 1、所有数据集都应该处于活动的状态(就是在地图窗口临时工作空间中的数据集)
        /// sourcePrjCoordSys 和 objectPrjCoordSys 的处理
        /// 1、当是动态投影的地图时， sourcePrjCoordSys 为nul， region 为源数据集的内容。
        ///    objectPrjCoordSys 设置为活动地图二维图层的投影坐标系。
        ///    目的是 将源数据集通过动态投影转变为活动地图窗口的投影坐标系下的对象。
        /// 2、当不是动态投影的地图时，目前采取2个值都设置为null。需要研究
        /// 3、当场景中：目前采取的策略是手工创建投影地理坐标系的GCS_WGS_1984空间参考系，说明在世界坐标系下的五至关系。
        /// </summary>
        /// <param name="region"></param>
        private void SetGeoRegion(GeoRegion region, PrjCoordSys sourcePrjCoordSys, PrjCoordSys objectPrjCoordSys)
        {
            // Applies a region to the scene cache builder or to the parameters of every selected
            // row, then unchecks the default-bounds box. A null region changes nothing.
            try
            {
                if (region != null)
                {
                    // Scene caching stores the region as given, and both coordinate system
                    // arguments are ignored.
                    if (IsSceneCache)
                    {
                        CacheBuilderScene.ClipRegion = region;
                        CacheBuilderScene.isDefaultBounds = false;
                    }
                    else
                    {
                        // Only the first selected row fills the bounds text boxes.
                        bool first = true;
                        foreach (DataGridViewRow row in m_selectedRow)
                        {
                            _CacheBuilderBase paramaters = m_params[row];
                            // An empty region leaves the row parameters unchanged, but the text
                            // boxes are still refreshed from the first row.
                            if (region.PartCount > 0)
                            {
                                paramaters.isDefaultBounds = false;
                                // Each row gets its own result from GetPrjCoordSysedGeoRegion,
                                // built from the source and target systems. For maps without
                                // dynamic projection, both are null.
                                paramaters.ClipRegion = _CacheBuilderBase.GetPrjCoordSysedGeoRegion(region, sourcePrjCoordSys, objectPrjCoordSys);
                            }

                            if (first)
                            {
                                // Read from the row's Bounds after its clip region has been set.
                                m_textBoxRight.Value = paramaters.Bounds.Right;
                                m_textBoxLeft.Value = paramaters.Bounds.Left;
                                m_textBoxBottom.Value = paramaters.Bounds.Bottom;
                                m_textBoxTop.Value = paramaters.Bounds.Top;
                            }

                            first = false;
                        }
                    }
                   
                    // Unchecked so the explicit region is not replaced by the default bounds.
                    m_checkBoxDefaultBounds.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Form3DMapCacheBuilder_Closing(object sender, CancelEventArgs e)
        {
            // Closing a registered map window also ends the region picking.
            AfterSetClipRegion();
        }

        private void FormVectorCacheBuilder_Closing(object sender, CancelEventArgs e)
        {
            // Every close attempt on a registered scene window is cancelled for as long as this
            // handler stays subscribed.
            e.Cancel = true;
        }

        private void AddGeomeryToTrackingLayer(Geometry geometry)
        {
            try
            {
                // Only the active window is used, and only if it is a map. In any other case
                // nothing is drawn.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    // Earlier geometries with the same tag are removed first, so at most one
                    // preview shape exists.
                    ClearGeomeryOnTrackingLayer();

                    GeoStyle geoStyle = new GeoStyle();
                    // Semi-transparent blue outline and a pale yellow-green fill, with 20 percent
                    // fill opacity.
                    geoStyle.LineColor = Color.FromArgb(200, Color.Blue);
                    geoStyle.FillForeColor = Color.FromArgb(100, Color.GreenYellow);
                    geoStyle.FillOpaqueRate = 20;
                    geometry.Style = geoStyle;

                    // The tag is what ClearGeomeryOnTrackingLayer later searches for.
                    formMap.MapControl.Map.TrackingLayer.Add(geometry, m_geometryTag);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void ClearGeomeryOnTrackingLayer()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    // IndexOf is called again after each removal because indices shift. The loop
                    // stops when no tagged entry remains and IndexOf returns a negative value.
                    int index = formMap.MapControl.Map.TrackingLayer.IndexOf(m_geometryTag);
                    while (index >= 0)
                    {
                        formMap.MapControl.Map.TrackingLayer.Remove(index);
                        index = formMap.MapControl.Map.TrackingLayer.IndexOf(m_geometryTag);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置地图范围
        /// </summary>
        /// <param name="rect"></param>
        private void SetBounds(Rectangle2D rect, bool isScene, SceneControl scenControl)
        {
            try
            {
                // The flag stays true while the parameter panel is written and is reset before
                // leaving the try block.
                m_inChangeParamerterPanel = true;
                if (IsSceneCache)
                {
                    m_inChangeParamerterPanel = false;
                    CacheBuilderScene.isDefaultBounds = false;
                    // Scene caching takes the rectangle as given, whether it came from a map or a
                    // scene.
                    CacheBuilderScene.Bounds = rect;
                }
                else if (m_selectedRow.Length > 0)
                {
                    bool first = true;
                    foreach (DataGridViewRow row in m_selectedRow)
                    {
                        _CacheBuilderBase paramaters = m_params[row];
                        if (isScene && scenControl != null)
                        {
                            // A scene rectangle becomes a closed four-corner region. For example,
                            // left 100, bottom 20, right 110, top 30 gives (100,20), (100,30),
                            // (110,30), (110,20).
                            Point2Ds point2Ds = new Point2Ds();
                            point2Ds.Add(new Point2D(rect.Left, rect.Bottom));
                            point2Ds.Add(new Point2D(rect.Left, rect.Top));
                            point2Ds.Add(new Point2D(rect.Right, rect.Top));
                            point2Ds.Add(new Point2D(rect.Right, rect.Bottom));
                            paramaters.ClipRegion = new GeoRegion(point2Ds);
                        }
                        else
                        {
                            // A map rectangle replaces the row's Bounds directly.
                            paramaters.Bounds = rect;
                        }
                        paramaters.isDefaultBounds = false;

                        if (first)
                        {
                            m_textBoxRight.Value = paramaters.Bounds.Right;
                            m_textBoxLeft.Value = paramaters.Bounds.Left;
                            m_textBoxBottom.Value = paramaters.Bounds.Bottom;
                            m_textBoxTop.Value = paramaters.Bounds.Top;
                        }

                        first = false;
                    }

                    // Not reached when no rows are selected. In that case nothing is changed apart
                    // from the flag.
                    m_checkBoxDefaultBounds.Checked = false;
                }
                m_inChangeParamerterPanel = false;
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one reports only the exception message.
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示场景：先从本地缓存xml中就位相机信息，然后从sxw加载场景，最后加载本地缓存.xml场景信息（显示新的缓存场景）
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        private void VeiwScene(string path, string name)
        {
            // Opens the first scene stored in a cache directory's workspace and shows it, with a
            // chosen camera, in a newly created scene window.
            Workspace workspace = null;
            Scene scene = null;
            try
            {
                WorkspaceConnectionInfo info = new WorkspaceConnectionInfo();
               
                //获取缓存目录下的工作空间
                DirectoryInfo dir = new DirectoryInfo(path);
                // Only the directory itself is searched, not its subdirectories.
                FileInfo[] fileList = dir.GetFiles();
                string workspacePath = string.Empty;
                if (fileList != null)
                {
                    foreach (FileInfo file in fileList)
                    {
                        string fullName = file.FullName;
                        // The extension check is case-insensitive, and the first matching file
                        // wins.
                        if (Path.GetExtension(fullName).ToLower().Equals(".sxwu"))
                        {
                            workspacePath = fullName;
                            break;
                        }
                    }
                }
                // Without a workspace file, the method returns without showing anything.
                if (!workspacePath.Equals(string.Empty))
                {
                    info.Server = workspacePath;
                    info.Type = CommonToolkit.WorkspaceTypeWrap.GetWorkspaceTypeByFileExt(Path.GetExtension(workspacePath));
                    workspace = new Workspace();
                    // A Default type means the extension was not recognized, so no open is
                    // attempted.
                    if (info.Type != WorkspaceType.Default && workspace.Open(info))
                    {
                        if (workspace.Scenes.Count > 0)
                        {
                            scene = new Scene();
                            scene.Workspace = workspace;
                            //该场景表示该工作空间中的所有场景，没有scene0xml文件
                            scene.Open(workspace.Scenes[0]);

                            // 相机信息以当前正在编辑的场景窗口为准,否则采用缓存的相机信息
                            Camera camera = new Camera(); 
                            // The camera comes from the active scene window when there is one.
                            // Otherwise the camera saved in _XMLTag.g_Camera is used.
                            if (Application.ActiveForm is IFormScene)
                            {
                                camera = (Application.ActiveForm as IFormScene).SceneControl.Scene.Camera;
                            }
                            else
                            {
                                camera = _XMLTag.g_Camera;
                            }
                            scene.Camera = camera;
                            // The workspace is detached before the scene is serialized. Only the
                            // XML is carried into the new window.
                            scene.Workspace = null;
                            //获取全球视角的场景xml
                            string xml = scene.ToXML(); 
                            // Both objects are disposed here and set to null, so the finally block
                            // does not dispose them a second time.
                            scene.Close();
                            scene.Dispose();
                            scene = null;
                            workspace.Dispose();
                            workspace = null;

                            // The new scene window becomes the active form, which is read back
                            // just below.
                            Application.ActiveApplication.CreateSceneWindow();
                            string result = name + ProcessingResources.String_CacheSceneName;
                            // The name is made unique against existing scenes before it is shown
                            // as the window title.
                            result = CommonToolkit.SceneWrap.GetAvailableSceneName(result, true);
                            IFormScene formScene = Application.ActiveForm as IFormScene;
                            (formScene as Form).Text = result;
                            if (formScene != null)
                            {
                                //加载场景
                                formScene.SceneControl.Scene.FromXML(xml);
                                //重置场景名称
                                formScene.SceneControl.Scene.Name = (formScene as Form).Text;
                                // Zooms to the first 3D layer if there is one, otherwise to the
                                // bounds of the first terrain layer.
                                if (formScene.SceneControl.Scene.Layers.Count > 0)
                                {
                                    Layer3D layer = formScene.SceneControl.Scene.Layers[0];
                                    formScene.SceneControl.Scene.EnsureVisible(layer);
                                }
                                else if (formScene.SceneControl.Scene.TerrainLayers.Count > 0)
                                {
                                    TerrainLayer layer = formScene.SceneControl.Scene.TerrainLayers[0];
                                    Rectangle2D rect2d = layer.Bounds;
                                    formScene.SceneControl.Scene.EnsureVisible(rect2d, 0);
                                } 
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            { }
            finally
            {
                // Cleans up when an exception was thrown before the explicit disposal above.
                // Exceptions themselves are swallowed.
                if (scene != null)
                {
                    scene.Close();
                    scene.Dispose();
                }
                if (workspace != null)
                {
                    workspace.Dispose();
                    workspace = null;
                }
            }
        }

        //过滤，获取字段名
        private String[] GetFields(List<string> selFields)
        {
            // Returns the third '@'-separated part of each key. For example, "a@b@c" gives "c". A
            // key with fewer than three parts throws, which is reported, and the method then
            // returns null.
            string[] fields = null;
            try
            {
                List<string> selFiles = new List<string>();
                foreach (string fieldKey in selFields)
                {
                    string[] parts = fieldKey.Split('@');
                    selFiles.Add(parts[2]);
                }
                fields = selFiles.ToArray();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return fields;
        }

    }
}
