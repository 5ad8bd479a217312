/*
 * Ties network-analysis editing to a 3D scene control. It subscribes to control, scene and
 * layer-collection events and keeps the inherited list of network layers matched to the scene's
 * unthemed network dataset layers. The EditAction setter is a small state machine that sets the
 * control's Action and cursor and shows or hides a tooltip. Tracking adds a network element where
 * CreatePoint placed a point. MouseDown, a 150 ms timer and MouseUp together drag a picked
 * element: MouseDown fills m_movingElement, m_movingElementLayer and m_movingGeometry, the timer
 * draws a blue preview on the tracking layer, and MouseUp writes the moved geometry back. Register
 * must run before any handler can fire, and Dispose calls UnRegister before it disposes the
 * network layers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace.NetworkAnalyst;
using System.Drawing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.Windows;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Scene variant of NetForm. Every member casts the inherited m_form to IFormScene at the point
    /// of use, so the form passed to the constructor is expected to be a scene form.
    /// </summary>
    internal class NetFormScene : NetForm
    {
        #region 变量
        public override NetworkEditAction EditAction
        {
            // Returns the inherited m_action without side effects. All changes to the scene
            // control happen in the setter.
            get
            {
                return m_action;
            }
            set
            {
                // Nothing happens when the form is not a scene, when it has no control, or when
                // the new value equals the current one. Setting the same action twice therefore
                // raises no EditActionChanged and does not reset the cursor.
                IFormScene formScene = m_form as IFormScene;
                if (formScene != null && formScene.SceneControl != null && value != m_action)
                {
                    // Leaving edit mode only stores None and closes the tooltip here. Restoring
                    // Pan and the stock cursor happens after SetTipsText below, and only if the
                    // custom cursor is still on the control.
                    if (value == NetworkEditAction.None)
                    {
                        m_action = value;
                        if (m_tips != null)
                        {
                            m_tips.Close();
                        }
                    }
                    else if (m_action == NetworkEditAction.None
                        || m_action == NetworkEditAction.MovePoint
                        || m_action == NetworkEditAction.UpdateNodeWeight
                        || m_action == NetworkEditAction.UpdateEdgeWeight)
                    {
                        // This branch runs when the current action is None, MovePoint or a weight
                        // update. Only AddPoint and MovePoint change the control's action and
                        // cursor. Other targets, such as the weight-update states, keep the
                        // current control action but still start the tooltip.
                        if (value == NetworkEditAction.AddPoint || value == NetworkEditAction.MovePoint)
                        {
                            //使用资源中的光标图片定义默认光标
                            if (m_defaultCursor == null)
                            {
                                // The cursor is built from the resource bitmap once, with its
                                // hotspot at 11,11, and then reused. Code below and in Refresh
                                // compares the control's cursor to this field by reference.
                                m_defaultCursor = _CursorFactory.GetCursorFromBitmap(Properties.NetworkAnalystResources.Cur_Drawing_Default, 11, 11);
                            }
                            formScene.SceneControl.IsCursorCustomized = true;
                            formScene.SceneControl.Cursor = m_defaultCursor;
                            // AddPoint maps to CreatePoint, so the control raises Tracking with
                            // each placed point. MovePoint maps to SelectPoint, so left clicks
                            // reach sceneControl_MouseDown without creating geometry.
                            formScene.SceneControl.Action = value == NetworkEditAction.AddPoint ? Action3D.CreatePoint : Action3D.SelectPoint;
                        }
                        m_action = value;
                        // m_tips is always created in the constructor, so it is non-null on this
                        // path. Its text is filled in by SetTipsText after the branches.
                        m_tips.IsHideWhenTipsOut = false;
                        m_tips.StartToShow();
                    }
                    else if (m_action == NetworkEditAction.AddPoint)
                    {
                        // Going from AddPoint to MovePoint reuses the cursor that was built when
                        // AddPoint was entered and switches the control to point selection.
                        if (value == NetworkEditAction.MovePoint)
                        {
                            formScene.SceneControl.IsCursorCustomized = true;
                            formScene.SceneControl.Cursor = m_defaultCursor;
                            formScene.SceneControl.Action = Action3D.SelectPoint;
                        }
                        else
                        {
                            // Any other target reached from AddPoint, for example a weight update,
                            // ends point creation by putting the control back into Pan.
                            formScene.SceneControl.Action = Action3D.Pan;
                        }
                        m_action = value;
                        m_tips.IsHideWhenTipsOut = false;
                        m_tips.StartToShow();
                    }
                    else
                    {
                        // Any other current action only records the new value. The control action,
                        // cursor and tooltip are left unchanged apart from the text update below.
                        m_action = value;
                    }
                    // Runs for every accepted change, so the tooltip text follows the new action.
                    // For None the tooltip is hidden and its text emptied.
                    SetTipsText();
                    if (m_action == NetworkEditAction.None)
                    {
                        // The stock cursor and Pan are restored only when the control still shows
                        // this class's custom cursor. A cursor set by other code during editing is
                        // left alone.
                        if (formScene.SceneControl.Cursor == m_defaultCursor)
                        {
                            (formScene as IFormScene).SceneControl.IsCursorCustomized = false;
                            (formScene as IFormScene).SceneControl.Action = Action3D.Pan;
                        }
                    }
                    // Raised once per accepted change and carries the action as it stands after
                    // the change.
                    OnEditActionChanged(this, new EditActionChangedEventArgs(m_action));
                }
            }
        }
        /// <summary>
        /// Tag under which the drag preview geometry is added to the scene's tracking layer on each
        /// timer tick.
        /// </summary>
        private const string m_movingLayerName = "MovingTrackingLayer";
        private NetElement3D m_movingElement = null;//正在被拖动的网络元素
        private Layer3D m_movingElementLayer = null;//正在被拖动网络元素所在的图层
        private Geometry m_movingCloneGeometry = null;//正在被拖动对象的副本
        private Geometry m_movingGeometry = null;//正在被拖动的对象
        /// <summary>
        /// Set by sceneControl_ActionChanged when a press of only the middle button switches the
        /// control to Pan or None while an edit action is active.
        /// </summary>
        private NetworkEditAction m_middleButtonkeepAction = NetworkEditAction.None;//按中键时暂存的动作
        /// <summary>
        /// Created on the first successful pick in MovePoint and then reused. Its Tick handler
        /// stops it once the edit action is no longer MovePoint.
        /// </summary>
        private System.Windows.Forms.Timer m_movingTimer = null;//移动地物的计时器
        private UserTipsControl m_tips;//提示控件
        /// <summary>
        /// Built lazily by the EditAction setter and shared by AddPoint and MovePoint.
        /// </summary>
        private Cursor m_defaultCursor = null;
        #endregion

        #region 事件
        /// <summary>
        /// NetSceneOpened is raised from Scene_Opened after the network layers have been collected.
        /// NetSceneClosed is raised from Scene_Closed after the list has been cleared.
        /// </summary>
        internal event NetSceneOpenedHandler NetSceneOpened;
        internal event NetSceneClosedHandler NetSceneClosed;
        #endregion

        #region 构造函数
        /// <summary>
        /// The tooltip is attached to the scene control once, here, and lives as long as this
        /// object. Offset (16, -18) in screen pixels places it right of and above its anchor point.
        /// </summary>
        public NetFormScene(IFormScene formScene)
            : base(formScene)
        {
            SceneControl sceneControl = (m_form as IFormScene).SceneControl;
            m_tips = new UserTipsControl(sceneControl);
            m_tips.Offset = new Point(16, -18);
        }
        #endregion

        #region 实现虚基类
        /// <summary>
        /// Attaches every handler this class uses. UnRegister removes the same set. Calling
        /// Register twice attaches each handler twice, so each event would then be handled twice. A
        /// failure is logged as an exception and does not propagate.
        /// </summary>
        public override void Register()
        {
            try
            {
                SceneControl sceneControl = (m_form as IFormScene).SceneControl;
                if (sceneControl != null)
                {
                    sceneControl.ActionChanged += new Action3DChangedEventHandler(sceneControl_ActionChanged);
                    sceneControl.Tracking += new Tracking3DEventHandler(sceneControl_Tracking);
                    sceneControl.MouseUp += new MouseEventHandler(sceneControl_MouseUp);
                    sceneControl.MouseDown += new MouseEventHandler(sceneControl_MouseDown);
                    // The scene-level and layer-collection subscriptions keep m_netLayer3Ds in
                    // step as scenes open and close and as layers are added, removed or renamed.
                    sceneControl.Scene.Opened += new SceneOpenedEventHandler(Scene_Opened);
                    sceneControl.Scene.Closed += new SceneClosedEventHandler(Scene_Closed);
                    sceneControl.Scene.Layers.Layer3DAdded += new Layer3DAddedEventHandler(Layers_Layer3DAdded);
                    sceneControl.Scene.Layers.Layer3DRemoved += new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
                    sceneControl.Scene.Layers.Layer3DCaptionChanged += new Layer3DCaptionChangedEventHandler(Layers_Layer3DCaptionChanged);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Fires when the control finishes a tracked geometry, which in this class means
        /// CreatePoint placed a point. It acts only in AddPoint mode, with an active instance
        /// holding at least one active element whose type is not a result type.
        /// </summary>
        private void sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            try
            {
                if (ActiveNetLayer3D != null && ActiveNetLayer3D.ActiveNetInstance != null && ActiveNetLayer3D.ActiveNetInstance.ActiveElements.Count > 0)
                {
                    if (this.EditAction == NetworkEditAction.AddPoint
                        && ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType != Element3DType.ResultRoot
                        && ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType != Element3DType.ResultPoint
                        && ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType != Element3DType.ResultRoute
                        && ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType != Element3DType.ResultRegion)
                    {
                        // In a globe scene, AddElement is asked both to treat the scene as a globe
                        // and to convert coordinates. In a flat scene neither flag is set.
                        bool isGlobeScene = (m_form as IFormScene).SceneControl.Scene.Type == SceneType.Globe;
                        bool isCoordinateConvert = isGlobeScene;
                        NetElement3D targetElement = this.AddElement(e.Geometry.InnerPoint3D, isGlobeScene, isCoordinateConvert);

                        if (targetElement != null)
                        {
                            // The analysis is rerun only when the instance holds more than 3 net
                            // elements. With 4 elements it runs, and with 3 it does not.
                            if (ActiveNetLayer3D.ActiveNetInstance.NetElements.Count > 3)
                            {
                                this.ActiveNetLayer3D.ActiveNetInstance.Run(true,false);
                            }
                        }
                        else
                        {

                            // AddElement returns null for a duplicate stop, for a failed creation
                            // and after a logged exception. The message defaults to the
                            // out-of-tolerance text. It becomes the node-only text for events in
                            // closest, connected or critical-element analyses, and for begin, end
                            // and node stops.
                            string message = NetworkAnalystResources.String_StopOutOfTolerance;

                            if (ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType == Element3DType.Event)
                            {
                                if (ActiveNetLayer3D.ActiveNetInstance.InstanceType == Instance3DType.FindClosestElement
                                    || ActiveNetLayer3D.ActiveNetInstance.InstanceType == Instance3DType.FindConnectedElement
                                    || ActiveNetLayer3D.ActiveNetInstance.InstanceType == Instance3DType.FindCriticalElement)
                                {
                                    message = NetworkAnalystResources.String_OnlyNodeValid;
                                }
                            }
                            else if (ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType == Element3DType.BeginStop
                                || ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType == Element3DType.EndStop
                                || ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType == Element3DType.NodeStop)
                            {
                                message = NetworkAnalystResources.String_OnlyNodeValid;
                            }
                            Application.ActiveApplication.Output.Output(message);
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
        /// Mirrors Register handler by handler. Removing through a newly created delegate works
        /// because delegate equality compares the target object and the method.
        /// </summary>
        public override void UnRegister()
        {
            try
            {
                SceneControl sceneControl = (m_form as IFormScene).SceneControl;
                if (sceneControl != null)
                {
                    sceneControl.ActionChanged -= new Action3DChangedEventHandler(sceneControl_ActionChanged);
                    sceneControl.Tracking -= new Tracking3DEventHandler(sceneControl_Tracking);
                    sceneControl.MouseUp -= new MouseEventHandler(sceneControl_MouseUp);
                    sceneControl.MouseDown -= new MouseEventHandler(sceneControl_MouseDown);
                    sceneControl.Scene.Opened -= new SceneOpenedEventHandler(Scene_Opened);
                    sceneControl.Scene.Closed -= new SceneClosedEventHandler(Scene_Closed);
                    sceneControl.Scene.Layers.Layer3DAdded -= new Layer3DAddedEventHandler(Layers_Layer3DAdded);
                    sceneControl.Scene.Layers.Layer3DRemoved -= new Layer3DRemovedEventHandler(Layers_Layer3DRemoved);
                    sceneControl.Scene.Layers.Layer3DCaptionChanged -= new Layer3DCaptionChangedEventHandler(Layers_Layer3DCaptionChanged);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Assumes a scene form always has a SceneControl. Only the null check on the form itself
        /// guards this call.
        /// </summary>
        public override void Invalidate()
        {
            IFormScene formScene = m_form as IFormScene;
            if (formScene != null)
            {
                formScene.SceneControl.Invalidate();
            }
        }
        
        /// <summary>
        /// Clearing the whole tracking layer also removes any drag preview drawn by the timer.
        /// Listeners are notified afterwards through the base class.
        /// </summary>
        public override void ClearSelectedElements()
        {
            IFormScene formScene = m_form as IFormScene;
            if (formScene != null && formScene.SceneControl != null)
            {
                formScene.SceneControl.Scene.TrackingLayer.Clear();
                OnClearSelectedElements();
            }
        }

        /// <summary>
        /// The new layer copies only the altitude mode from the active network layer's vector
        /// style, plus that layer's tile width. If no network layer is active, the resulting
        /// exception is logged and no layer is added.
        /// </summary>
        public override void AddLayer(DatasetVector dataset)
        {
            try
            {
                if ((m_form as IFormScene).SceneControl != null)
                {
                    Layer3DSettingVector layerSetting = new Layer3DSettingVector();
                    Layer3DDataset activeSceneLayerDataset = ActiveNetLayer3D.Layer as Layer3DDataset;
                    if (activeSceneLayerDataset != null)
                    {
                        Layer3DSettingVector tempSetting = activeSceneLayerDataset.AdditionalSetting as Layer3DSettingVector;
                        if (tempSetting != null && tempSetting.Style != null)
                        {
                            layerSetting.Style = new GeoStyle3D { AltitudeMode = tempSetting.Style.AltitudeMode };
                        }
                    }
                    Layer3DDataset newlayer = (m_form as IFormScene).SceneControl.Scene.Layers.Add(dataset, layerSetting, true);
                    newlayer.TileWidth = (ActiveNetLayer3D.Layer as Layer3DDataset).TileWidth;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns null for a null dataset, when the helper finds no layer, or when the layer found
        /// is not a dataset layer. Exceptions are logged and also yield null.
        /// </summary>
        public override object GetLayer(DatasetVector dataset)
        {
            Layer3DDataset layer = null;
            try
            {
                if (dataset != null)
                {
                    layer = NetworkAnalystHelper.GetLayer((m_form as IFormScene).SceneControl.Scene, dataset) as Layer3DDataset;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return layer;
        }

        /// <summary>
        /// Layer names are collected first and removed afterwards, so the Layers collection is not
        /// changed while it is being enumerated. Every layer bound to the dataset is removed,
        /// including duplicates.
        /// </summary>
        public override void ClearLayer(DatasetVector dataset)
        {
            try
            {
                IFormScene formSceneTemp = m_form as IFormScene;
                Layer3DDataset deleteLayer = null;
                List<String> LayerName = new List<string>();
                if (formSceneTemp.SceneControl != null)
                {
                    foreach (Layer3D layer in formSceneTemp.SceneControl.Scene.Layers)
                    {
                        deleteLayer = layer as Layer3DDataset;
                        if (deleteLayer != null && deleteLayer.Dataset == dataset)
                        {
                            LayerName.Add(deleteLayer.Name);
                        }
                    }
                    if (LayerName.Count > 0)
                    {
                        for (int i = 0; i < LayerName.Count; i++)
                        {
                            formSceneTemp.SceneControl.Scene.Layers.Remove(LayerName[i]);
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
        /// Refreshes the scene. In AddPoint mode it then reapplies the custom cursor and
        /// CreatePoint, so the control stays in point creation after each refresh.
        /// MovingSelectedPointElement calls this at the end of a drag.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                IFormScene formScene = null;
                if (m_form != null)
                {
                    formScene = m_form as IFormScene;
                    if (formScene.SceneControl != null)
                    {
                        (m_form as IFormScene).SceneControl.Scene.Refresh();
                    }
                }
                if (formScene != null && this.m_action == NetworkEditAction.AddPoint)
                {
                    formScene.SceneControl.IsCursorCustomized = true;
                    formScene.SceneControl.Cursor = m_defaultCursor;
                    formScene.SceneControl.Action = Action3D.CreatePoint;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Finds the node layer of the active network: the first unthemed Point3D dataset layer, in
        /// scene layer order, whose vector dataset's parent is the active network layer's dataset.
        /// Returns null when there is no active layer or no match. Errors are logged without an
        /// info type.
        /// </summary>
        public override object GetNodeLayerInternal()
        {
            Layer3D layer = null;
            try
            {
                if (m_form != null)
                {
                    IFormScene formScene = m_form as IFormScene;
                    Layer3DDataset layerDataset = null;
                    Dataset currentSceneDataset = null;
                    if (ActiveNetLayer3D != null)
                    {
                        currentSceneDataset = (ActiveNetLayer3D.Layer as Layer3DDataset).Dataset;
                        foreach (Layer3D layerTemp in formScene.SceneControl.Scene.Layers)
                        {
                            if (layerTemp.Type == Layer3DType.Dataset)
                            {
                                layerDataset = layerTemp as Layer3DDataset;
                                // The Theme check excludes thematic layers drawn over the same
                                // node dataset, so only a plain layer can match.
                                if (layerDataset.Theme == null && layerDataset.Dataset.Type == DatasetType.Point3D && (layerDataset.Dataset as DatasetVector).ParentDataset == currentSceneDataset)
                                {
                                    layer = layerTemp;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return layer;
        }

        /// <summary>
        /// In AddPoint mode with a non-result active element, the tooltip shows the element's name.
        /// The two weight-update modes show selection prompts. Every other case hides the tooltip
        /// and empties its text. For example, AddPoint with a ResultRoute element falls through to
        /// the last branch and hides the tooltip.
        /// </summary>
        public override void SetTipsText()
        {
            try
            {
                // The first branch also excludes the All and ResultLine types, which the Tracking
                // handler does not exclude. For those types, a point can be added while the
                // tooltip stays hidden.
                if (m_tips != null && ActiveNetLayer3D != null && ActiveNetLayer3D.ActiveNetInstance != null && ActiveNetLayer3D.ActiveNetInstance.ActiveElements.Count > 0
                    && ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType != Element3DType.All
                    && ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType != Element3DType.ResultLine
                    && ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType != Element3DType.ResultPoint
                    && ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType != Element3DType.ResultRegion
                    && ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType != Element3DType.ResultRoot
                    && ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].ElementType != Element3DType.ResultRoute
                    && EditAction == NetworkEditAction.AddPoint)
                {
                    if (m_tips != null && !m_tips.IsDisposed)
                    {
                        m_tips.IsVisible = true;
                        if (EditAction == NetworkEditAction.AddPoint)
                        {
                            // When the active element has a parent, the parent's name is shown
                            // instead of the element's own name.
                            if (ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].Parent != null)
                            {
                                m_tips.Text = ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].Parent.Name;
                            }
                            else
                            {
                                m_tips.Text = ActiveNetLayer3D.ActiveNetInstance.ActiveElements[0].Name;
                            }
                        }
                    }
                }
                else if (EditAction == NetworkEditAction.UpdateNodeWeight)
                {
                    if (m_tips != null && !m_tips.IsDisposed)
                    {
                        m_tips.IsVisible = true;
                        m_tips.Text = Properties.NetworkAnalystResources.String_SelectNodes;
                    }
                }
                else if (EditAction == NetworkEditAction.UpdateEdgeWeight)
                {
                    if (m_tips != null && !m_tips.IsDisposed)
                    {
                        m_tips.IsVisible = true;
                        m_tips.Text = Properties.NetworkAnalystResources.String_SelectEdges;
                    }
                }
                else
                {
                    if (m_tips != null && !m_tips.IsDisposed)
                    {
                        m_tips.IsVisible = false;
                        m_tips.Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 内部方法
        /// <summary>
        /// Planar Euclidean distance in the points' own units. For example, (0,0) to (3,4) gives
        /// sqrt(9+16) = 5. An exception is logged and the distance stays 0.
        /// </summary>
        private double GetDistance(Point2D from, Point2D to)
        {
            double distance = 0;
            try
            {
                distance = Math.Sqrt(Math.Pow((from.X - to.X), 2) + Math.Pow((from.Y - to.Y), 2));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return distance;
        }

        /// <summary>
        /// 网络模块专用
        /// </summary>
        /// <param name="datasets">数据集集合</param>
        /// <param name="point3D">指定位置对应的考察点（屏幕坐标转成对象坐标）</param>
        /// <param name="tolerance">查询点线面需要的容限值（通过分析环境类获取）</param>
        /// <returns>距离指定位置最近的对象</returns>
        private Geometry GetClosedGeometry(DatasetVector[] datasets, bool isGlobeScene, bool isEarthLongitudeLatitude, Point3D point3D, double tolerance)
        {
            // The method also reports its hit through m_movingElementLayer as a side effect.
            // sceneControl_MouseDown reads that field right after the call.
            Geometry geometry = null;
            // Reset first, so after the call the field refers only to a layer hit by this query,
            // or is null.
            m_movingElementLayer = null;
            try
            {
                // A null or empty dataset array returns null, with the layer field already
                // cleared.
                if (datasets == null || datasets.Length <= 0)
                {
                    return geometry;
                }
                Point2D point2D = new Point2D(point3D.X, point3D.Y);
                Point3D newPoint = Point3D.Empty;
                // Every dataset is queried, in array order. A later hit overwrites an earlier one.
                // The layer is recorded whenever a query returns records, but the geometry only
                // when the closest ID can also be found in the recordset.
                for (int i = 0; i < datasets.Length; i++)
                {
                    DatasetVector dataset = datasets[i];
                    newPoint = new Point3D(point3D.X, point3D.Y, point3D.Z);
                    Point2D convertPoint = new Point2D(newPoint.X, newPoint.Y);
                    // Datasets that have no dataset layer in this scene are skipped without a
                    // query.
                    Layer3DDataset layer = GetLayer(dataset) as Layer3DDataset;

                    if (layer != null)
                    {
                        ModelDistanceQueryResult queryResult = NetworkAnalystHelper.ModelDistanceQuery(dataset, new GeoPoint3D(newPoint), isGlobeScene, isEarthLongitudeLatitude, tolerance, CursorType.Static, true);
                        Recordset recordset = null;
								if (queryResult != null)
								{
									recordset = queryResult.Result;

									if (recordset != null && recordset.RecordCount > 0)
									{
										m_movingElementLayer = layer;
										if (queryResult.ClosestGeometryID >= 0 && queryResult.Result.SeekID(queryResult.ClosestGeometryID))
										{
											geometry = recordset.GetGeometry();	
										}
									}
									// Each query result is disposed after its dataset is
									// processed. The geometry taken from it is returned to the
									// caller, and MouseUp later passes it to ReleaseGeometry.
									queryResult.Dispose();
								}
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return geometry;
        }

        /// <summary>
        /// Uses the first active element, or its parent, as the template. A second stop at an
        /// existing stop's position is refused, and otherwise the instance creates the element. The
        /// layers showing the instance's temporary dataset for the new element's type are then
        /// refreshed. Returns null when there is no instance, for a duplicate, when creation fails,
        /// or after a logged exception.
        /// </summary>
        private NetElement3D AddElement(Point3D innerPoint, bool isGlobeScene, bool isCoordinateConvert)
        {
            NetElement3D element = null;
            try
            {
                NetInstance3D instance = ActiveNetLayer3D.ActiveNetInstance;
                if (instance == null)
                {
                    return element;
                }
                // Requires ActiveElements to be non-empty. The Tracking handler checks this before
                // calling.
                NetElement3D activeElement = instance.ActiveElements[0];
                if (activeElement.Parent != null)
                {
                    // When the active element has a parent, the parent is the template. The cast
                    // uses as, so a parent that is not a NetElement3D becomes null here.
                    activeElement = activeElement.Parent as NetElement3D;
                }
                //同一位置只允许存在一个站点
                if (!NetworkAnalystHelper.IsStopExist(ActiveNetLayer3D.ActiveNetInstance, activeElement, innerPoint))
                {
                    element = instance.CreateNetElement(activeElement, innerPoint, isGlobeScene, isCoordinateConvert);
                    if (element != null)
                    {
                        DatasetVector resultdataetVector = ActiveNetLayer3D.ActiveNetInstance.GetTempDataset(element.ElementType);
                        // Off the UI thread, the layer update is marshalled through Invoke, which
                        // blocks until the delegate has run and updates only the first layer
                        // GetLayer finds. On the UI thread, every layer bound to the dataset is
                        // updated.
                        if ((m_form as IFormScene).SceneControl.InvokeRequired)
                        {
                            (m_form as IFormScene).SceneControl.Invoke(new Action<DatasetVector>((resultdataet) =>
                                {
                                    Layer3D layerTemp = GetLayer(resultdataet) as Layer3D;
                                    if (layerTemp != null)
                                    {
                                        layerTemp.UpdateData();
                                    }
                                }), resultdataetVector);
                        }
                        else
                        {
                            foreach (Layer3D layer in (m_form as IFormScene).SceneControl.Scene.Layers)
                            {
                                if (NetworkAnalystHelper.GetDataset(layer) == resultdataetVector) layer.UpdateData();
                            }
                        }
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Error_OneLocationOnlyOneStop);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return element;
        }

        /// <summary>
        /// 根据数据库中对象的唯一ID和待查询的数据集，获取同一数据集在网络元素中对应唯一ID的网络元素
        /// </summary>
        /// <param name="id">Geometry基于数据库而形成的唯一ID</param>
        /// <param name="dataset">网络元素的数据集</param>
        /// <returns></returns>
        private NetElement3D GetNetElementByGeometryID(int id, Dataset dataset)
        {
            NetElement3D element = null;
            try
            {
                // The dataset is first mapped to an element type. Only the first top-level element
                // of that type is searched, and its children are matched by ID. Returns null when
                // no group has the type or no child has the ID.
                Element3DType elementType = ActiveNetLayer3D.ActiveNetInstance.GetElementTypeByDataset(dataset);
                foreach (NetElement3D elem in ActiveNetLayer3D.ActiveNetInstance.NetElements)
                {
                    if (elementType == elem.ElementType)
                    {
                        foreach (NetElement3D elemTemp in elem.NetElements)
                        {
                            if (elemTemp.ID == id)
                            {
                                element = elemTemp;
                                break;
                            }
                        }
                        // The outer loop stops after the first group of the right type, whether or
                        // not one of its children matched.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return element;
        }

        /// <summary>
        /// Linear search by layer name. The first match wins, and null is returned when none
        /// matches.
        /// </summary>
        protected NetLayer3D GetNetLayer(string layerName)
        {
            NetLayer3D netLayer = null;
            for (int i = 0; i < m_netLayer3Ds.Count; i++)
            {
                if (m_netLayer3Ds[i].LayerName == layerName)
                {
                    netLayer = m_netLayer3Ds[i];
                    break;
                }
            }
            return netLayer;
        }

        /// <summary>
        /// Raised only when there are subscribers. The sender is this form wrapper and the scene
        /// travels in the event args.
        /// </summary>
        private void OnNetSceneOpened(Scene scene)
        {
            if (NetSceneOpened != null)
            {
                NetSceneOpened(this, new NetSceneEventArgs(scene));
            }
        }

        private void OnNetSceneClosed(Scene scene)
        {
            if (NetSceneClosed != null)
            {
                NetSceneClosed(this, new NetSceneEventArgs(scene));
            }
        }

        /// <summary>
        /// Runs the base close first. Then, for each network layer, the temporary datasource
        /// reference is cleared if that datasource is no longer among the workspace's datasources.
        /// All layers are then disposed and the list emptied.
        /// </summary>
        internal override void OnClosed()
        {
            base.OnClosed();

            bool existDatasource;
            foreach (NetLayer3D netLayerTemp in this.NetLayer3Ds)
            {
                existDatasource = false;
                // The inner loop keeps scanning after a match. The outcome depends only on whether
                // any workspace datasource is the same object.
                foreach (Datasource datasourceTemp in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (netLayerTemp.TempDatasource == datasourceTemp)
                    {
                        existDatasource = true;
                    }
                }
                if (!existDatasource)
                {
                    netLayerTemp.TempDatasource = null;
                }
            }

            foreach (NetLayer3D netLayerTemp in this.NetLayer3Ds)
            {
                netLayerTemp.Dispose();
            }
            this.NetLayer3Ds.Clear();
        }
        #endregion

        #region 事件响应

        /// <summary>
        /// Only records state: when the control moves to Pan or None while only the middle button
        /// is down and an edit action is active, that action is remembered.
        /// </summary>
        private void sceneControl_ActionChanged(object sender, Action3DChangedEventArgs e)
        {
            try
            {
                if (ActiveNetLayer3D == null)
                {
                    return;
                }
                if (e.NewAction == Action3D.Pan || e.NewAction == Action3D.None)
                {
                    // Control.MouseButtons reports the buttons held at this moment. Equality with
                    // Middle means the middle button is the only one pressed.
                    if (Control.MouseButtons == (MouseButtons.Middle) && this.EditAction != NetworkEditAction.None)
                    {
                        m_middleButtonkeepAction = this.EditAction;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A left press in MovePoint picks the closest input geometry within the environment
        /// tolerance and selects only that geometry. It then resolves the matching net element,
        /// notifies the instance and starts the preview timer. The press is always forwarded to
        /// OnMouseDown, whether or not a pick happened.
        /// </summary>
        private void sceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && ActiveNetLayer3D != null && ActiveNetLayer3D.ActiveNetInstance != null && ActiveNetLayer3D.ActiveNetInstance.ActiveElements.Count > 0)
                {
                    if (EditAction == NetworkEditAction.MovePoint)
                    {
                        NetInstance3D instance = ActiveNetLayer3D.ActiveNetInstance;

                        Geometry gemTemp = null;
                        Point pt = e.Location;
                        // The click pixel is converted to scene coordinates, which the distance
                        // query uses directly.
                        Point3D pgPt = (m_form as IFormScene).SceneControl.Scene.PixelToGlobe(pt);
                        bool isGlobeScene = (m_form as IFormScene).SceneControl.Scene.Type == SceneType.Globe;
                        this.m_movingGeometry = null;
                        // In a globe scene the same flag is passed as both the globe argument and
                        // the longitude-latitude argument.
                        gemTemp = this.GetClosedGeometry(instance.InputDatasets, isGlobeScene, isGlobeScene, pgPt, ActiveNetLayer3D.NetEnvironment.Tolerance);
                        if (gemTemp != null && m_movingElementLayer != null)
                        {
                            //首先需要确保选择集集合不能含有其他地物
                            Layer3Ds layerTemps = (m_form as IFormScene).SceneControl.Scene.Layers;
                            // Selections in every layer are cleared first, so after the pick the
                            // scene selection holds only the dragged geometry.
                            foreach (Layer3D layerTemp in layerTemps)
                            {
                                layerTemp.Selection.Clear();
                            }
                            m_movingGeometry = gemTemp;
                            m_movingElementLayer.Selection.Add(gemTemp.ID);
                            m_movingElementLayer.Selection.UpdateData();
                            // If no net element carries that ID, m_movingElement is null. The
                            // timer then draws nothing, and MouseUp skips the move.
                            this.m_movingElement = GetNetElementByGeometryID(gemTemp.ID, (m_movingElementLayer as Layer3DDataset).Dataset);
                            instance.OnElementSelectChanged(this.m_movingElement);
                            if (this.m_movingTimer == null)
                            {
                                this.m_movingTimer = new System.Windows.Forms.Timer();
                                this.m_movingTimer.Interval = 150;
                                this.m_movingTimer.Tick += new EventHandler(m_movingTimer_Tick);
                            }
                            // The timer is started on each successful pick. MouseUp stops it, or
                            // its own tick stops it once the action leaves MovePoint.
                            this.m_movingTimer.Start();
                        }
                    }
                }
                this.OnMouseDown(sender, e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Projects the X and Y of the hit point into prj only when the scene type is not Flat and
        /// prj is set and is not longitude-latitude. Z is kept. In every other case the hit point
        /// is returned unchanged.
        /// </summary>
        private Point3D ConvertPointPrj(Point3D hitPoint, PrjCoordSys prj)
        {
            Point3D pointResult = Point3D.Empty;
            IFormScene formScene = m_form as IFormScene;
            bool isEarth = formScene.SceneControl.Scene.Type == SceneType.Flat;
            if (!isEarth && prj != null && prj.Type != PrjCoordSysType.EarthLongitudeLatitude)
            {
                Point2Ds point2Ds = new Point2Ds(new Point2D[] { new Point2D(hitPoint.X, hitPoint.Y) });
                CoordSysTranslator.Forward(point2Ds, prj);
                Point2D projectedPoint = point2Ds[0];
                pointResult = new Point3D(projectedPoint.X, point2Ds[0].Y, hitPoint.Z);
            }
            return pointResult.IsEmpty ? hitPoint : pointResult;
        }

        /// <summary>
        /// Every 150 ms the current mouse position is converted to scene coordinates and the
        /// tracking layer is cleared. A clone of the dragged geometry is shifted so that its inner
        /// point lands on the cursor and is drawn in blue. For example, inner point (10,20) and
        /// cursor (13,18) give an offset of (3,-2).
        /// </summary>
        private void m_movingTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer stops itself on the first tick after the edit action leaves MovePoint,
                // for example after a right-click sets None.
                if (m_action != NetworkEditAction.MovePoint)
                {
                    m_movingTimer.Stop();
                }
                else
                {
                    if (m_movingElement != null && m_movingGeometry != null)
                    {
                        IFormScene formScene = m_form as IFormScene;
                        Point ptInControl = formScene.SceneControl.PointToClient(System.Windows.Forms.Cursor.Position);
                        Point3D point3D = formScene.SceneControl.Scene.PixelToGlobe(ptInControl);
                        formScene.SceneControl.Scene.TrackingLayer.Clear();
                        // The clone is passed to ReleaseGeometry at the end of each tick, so
                        // whenever the field is then null a new clone of the original geometry is
                        // made and shifted from the original position.
                        if (m_movingCloneGeometry == null)
                        {
                            m_movingCloneGeometry = m_movingGeometry.Clone();
                        }
                        m_movingCloneGeometry.Offset(point3D.X - m_movingCloneGeometry.InnerPoint.X, point3D.Y - m_movingCloneGeometry.InnerPoint.Y);
                        ((m_movingCloneGeometry as GeoCompound)[0] as Geometry3D).Style.LineColor = Color.Blue;
                        formScene.SceneControl.Scene.TrackingLayer.Add(((m_movingCloneGeometry as GeoCompound)[0] as Geometry3D), m_movingLayerName);
                        CommonToolkit.ReleaseGeometry(ref m_movingCloneGeometry);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A right-button release ends editing through the EditAction setter, which restores the
        /// cursor, action and tooltip. Otherwise, a release while dragging moves the element to the
        /// release point. If the timer exists, it is stopped and the preview cleared for every
        /// button. The release is always forwarded to OnMouseUp.
        /// </summary>
        private void sceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (ActiveNetLayer3D == null)
                {
                    return;
                }
                if (e.Button == MouseButtons.Right)
                {
                    this.EditAction = NetworkEditAction.None;
                }
                else if (EditAction == NetworkEditAction.MovePoint && m_movingElement != null)
                {
                    if (this.m_movingElement != null)
                    {
                        IFormScene formScene = m_form as IFormScene;
                        bool isGlobeScene = formScene.SceneControl.Scene.Type == SceneType.Globe;
                        // The release pixel is converted to scene coordinates, and the globe flag
                        // is passed as the longitude-latitude argument. The boolean result is not
                        // used.
                        MovingSelectedPointElement(this.m_movingElement, this.m_movingGeometry, formScene.SceneControl.Scene.PixelToGlobe(e.Location), isGlobeScene);
                        this.m_movingElement = null;
                    }
                    // Both the picked geometry and the preview clone are handed to ReleaseGeometry
                    // once the move is done.
                    CommonToolkit.ReleaseGeometry(ref this.m_movingGeometry);
                    CommonToolkit.ReleaseGeometry(ref this.m_movingCloneGeometry);
                }
                if (m_movingTimer != null)
                {
                    m_movingTimer.Stop();
                    (m_form as IFormScene).SceneControl.Scene.TrackingLayer.Clear();
                    (m_form as IFormScene).SceneControl.Invalidate();
                }
                this.OnMouseUp(sender, e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Moves a dragged element onto the network. The drop point is snapped to the nearest
        /// network feature within tolerance and the related ID is recorded. The element's stored
        /// compound geometry is then rebuilt: the shape (part 0) is shifted in X and Y, and its
        /// label (part 1) is recreated at the new position. Returns true only when the query
        /// succeeds and the rewrite completes, and false after a logged exception.
        /// </summary>
        private bool MovingSelectedPointElement(NetElement3D activeElement, Geometry movingGeometry, Point3D hitPoint, bool isEarthLongitudeLatitude)
        {
            bool successfulResult = false;
            try
            {
                //开始获取数据集
                IFormScene formScene = m_form as IFormScene;
                formScene.SceneControl.Scene.TrackingLayer.Clear();
                DatasetVector datasetVector = ActiveNetLayer3D.NetEnvironment.NetDataset;
                //这是点击的目前窗口位置在模型下的绝对位置
                Point3D newHitPoint = new Point3D(hitPoint.X, hitPoint.Y, hitPoint.Z);
                string fieldName = ActiveNetLayer3D.NetEnvironment.EdgeIDField;
                // Node-related elements query the network's child dataset with the node ID field.
                // Every other element queries the network dataset itself with the edge ID field.
                if (activeElement.RelatedType == NeededGeometryType.Node)
                {
                    datasetVector = datasetVector.ChildDataset;
                    fieldName = ActiveNetLayer3D.NetEnvironment.NodeIDField;
                }
                //首先将点拖动对象的X，Y，Z坐标确定
                bool isGlobeScene = formScene.SceneControl.Scene.Type == SceneType.Globe;
                Network3DNearestQueryResult network3DNearestQueryResult = NetworkAnalystHelper.QueryNearest(datasetVector, newHitPoint, ActiveNetLayer3D.NetEnvironment.Tolerance, isGlobeScene, isEarthLongitudeLatitude, false, fieldName, true);
                if (network3DNearestQueryResult != null && movingGeometry != null)
                {
                    Geometry3D relatedGeometry = null;
                    if (activeElement.RelatedType == NeededGeometryType.Node)
                    {
                        // A node result can be a compound whose first part is the point, or a bare
                        // 3D point. Either way, its position later replaces the drop point, so the
                        // element lands exactly on the node.
                        if (network3DNearestQueryResult.RelatedGeometry.Type == GeometryType.GeoCompound)
                        {
                            relatedGeometry = (network3DNearestQueryResult.RelatedGeometry as GeoCompound)[0] as GeoPoint3D;
                        }
                        else if (network3DNearestQueryResult.RelatedGeometry.Type == GeometryType.GeoPoint3D)
                        {
                            relatedGeometry = network3DNearestQueryResult.RelatedGeometry as GeoPoint3D;
                        }
                    }
                    //对地球下的查询坐标进行转换
                    bool isProjection = datasetVector.PrjCoordSys != null && datasetVector.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude;
                    // Only for All-type elements in a globe scene whose dataset is not in a
                    // longitude-latitude system: the drop point's X and Y are projected into the
                    // dataset's coordinate system before the offset is computed.
                    if (activeElement.RelatedType == NeededGeometryType.All && isGlobeScene && !isProjection)
                    {
                        Point2Ds point2Ds = new Point2Ds();
                        Point2D point2D = new Point2D(newHitPoint.X, newHitPoint.Y);
                        point2Ds.Add(point2D);
                        CoordSysTranslator.Forward(point2Ds, datasetVector.PrjCoordSys);
                        newHitPoint = new Point3D(point2Ds[0].X, point2Ds[0].Y, newHitPoint.Z);
                    }
                    // relatedGeometry is set only for node elements, and the projection above runs
                    // only for All-type elements, so at most one of the two adjustments applies to
                    // a given drop.
                    if (relatedGeometry != null)
                    {
                        newHitPoint = relatedGeometry.InnerPoint3D;
                    }
                    //表明已经找到了对象
                    activeElement.RelatedID = network3DNearestQueryResult.RelatedID;
                    network3DNearestQueryResult.RelatedGeometry.Dispose();
                    // The element's record is read again by ID from the dataset of the layer
                    // picked on mouse down. The code expects a GeoCompound with the shape at index
                    // 0 and the text at index 1.
                    int[] geoIDArray = { m_movingElement.ID };
                    Layer3DDataset layer3dDatasetUser = (m_movingElementLayer as Layer3DDataset);
                    Recordset rsGeoID = (layer3dDatasetUser.Dataset as DatasetVector).Query(geoIDArray, CursorType.Static);
                    Geometry gGeoID = rsGeoID.GetGeometry();
                    GeoCompound geoCompound = gGeoID as GeoCompound;
                    Geometry3D geo = (geoCompound[0]).Clone() as Geometry3D;
                    GeoText3D geoText3D = (geoCompound[1]).Clone() as GeoText3D;
                    // Parts are removed from the highest index down, so index 0 stays valid after
                    // index 1 is gone. The clones taken above keep the content.
                    geoCompound.RemovePart(1);
                    geoCompound.RemovePart(0);
                    // The shift is measured from the original picked geometry, not from the
                    // preview. For example, inner point (100,50) and target (130,45) give dx 30
                    // and dy -5, with Z left unchanged.
                    double dx = newHitPoint.X - movingGeometry.InnerPoint.X;
                    double dy = newHitPoint.Y - movingGeometry.InnerPoint.Y;
                    //Z轴方向不做偏移
                    double dz = 0;
                    geo.Offset(dx, dy, dz);
                    // A new text part is built from the old style and text and anchored at the
                    // moved shape's inner point, so the label follows the shape.
                    GeoText3D geoTextTemp = new GeoText3D();
                    geoTextTemp.TextStyle = geoText3D.TextStyle;
                    geoTextTemp.AddPart(new TextPart3D(geoText3D.Text, geo.InnerPoint3D));

                    geoCompound.AddPart(geo);
                    geoCompound.AddPart(geoTextTemp);
                    // The rebuilt compound is assigned to the element and the layer is refreshed
                    // before the geometry and recordset are released.
                    activeElement.Geometry = gGeoID;
                    layer3dDatasetUser.UpdateData();//使浮动层元素正确显示
                    CommonToolkit.ReleaseGeometry(ref gGeoID);
                    CommonToolkit.ReleaseRecordset(ref rsGeoID);
                    this.Refresh();
                    successfulResult = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return successfulResult;
        }
        #endregion

        #region 继承SceneChangedEvents
        /// <summary>
        /// Collects a NetLayer3D for each unthemed dataset layer that holds a 3D network dataset,
        /// raises NetSceneOpened, and then makes the first collected layer active if none is active
        /// yet. Listeners therefore see the full list but can still find ActiveNetLayer3D null.
        /// </summary>
        private void Scene_Opened(object sender, EventArgs e)
        {
            try
            {
                Scene scene = sender as Scene;
                Layer3DDataset layerDataset = null;
                for (int i = 0; i < scene.Layers.Count; i++)
                {
                    //找出网络数据集图层，并建立网络图层的对象集合
                    layerDataset = scene.Layers[i] as Layer3DDataset;
                    if (layerDataset != null && layerDataset.Theme == null && NetworkAnalystHelper.IsNetworkDataset3D(layerDataset.Dataset))
                    {
                        // The indexer lookup by layer returns null for an unknown layer. This
                        // prevents a second wrapper when the same layer is seen again.
                        NetLayer3D netLayer = m_netLayer3Ds[scene.Layers[i]];
                        if (netLayer == null)
                        {
                            netLayer = new NetLayer3D(this, scene.Layers[i]);
                            if (netLayer != null)
                            {
                                m_netLayer3Ds.Add(netLayer);
                            }
                        }
                    }
                }
                OnNetSceneOpened(scene);
                if (ActiveNetLayer3D == null && m_netLayer3Ds.Count > 0)
                {
                    ActiveNetLayer3D = m_netLayer3Ds[0];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Empties the list without disposing its entries, raises NetSceneClosed, and only then
        /// clears the active layer.
        /// </summary>
        private void Scene_Closed(object sender, EventArgs e)
        {
            try
            {
                this.m_netLayer3Ds.Clear();
                OnNetSceneClosed(sender as Scene);
                ActiveNetLayer3D = null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //图层-》数据集-》通知地图界面的展示
        private void Layers_Layer3DAdded(object sender, Layer3DAddedEventArgs args)
        {
            try
            {
                // The args are cast to Layer3DEventArgs. Only unthemed network layers that are not
                // yet listed get a NetLayer3D. OnNetLayer3DAdded is raised before the new layer
                // can become the active one, which happens only when no layer is active.
                Layer3DDataset layerDataset = (args as Layer3DEventArgs).Layer as Layer3DDataset;
                if (layerDataset != null && layerDataset.Dataset != null && NetworkAnalystHelper.IsNetworkDataset3D(layerDataset.Dataset) && layerDataset.Theme == null)
                {
                    NetLayer3D netLayer = m_netLayer3Ds[layerDataset];
                    if (netLayer == null)
                    {
                        netLayer = new NetLayer3D(this, layerDataset);
                        if (netLayer != null)
                        {
                            m_netLayer3Ds.Add(netLayer);
                            OnNetLayer3DAdded(netLayer);
                            if (ActiveNetLayer3D == null)
                            {
                                ActiveNetLayer3D = netLayer;
                            }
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
        /// Every listed network layer is told the removed layer's name first, even when no layer is
        /// active. The entry with that name is removed and announced only when an active network
        /// layer exists. For example, with ActiveNetLayer3D null the entries are notified but none
        /// is removed.
        /// </summary>
        private void Layers_Layer3DRemoved(object sender, Layer3DRemovedEventArgs args)
        {
            try
            {
                if (m_netLayer3Ds.Count > 0)
                {
                    for (int i = 0; i < m_netLayer3Ds.Count; i++)
                    {
                        m_netLayer3Ds[i].OnLayer3DRemoved(args.Name);
                    }
                }
                if (ActiveNetLayer3D == null)
                {
                    return;
                }
                NetLayer3D netLayer = GetNetLayer(args.Name);
                if (netLayer != null)
                {
                    m_netLayer3Ds.Remove(netLayer);
                    OnNetLayer3DRemoved(netLayer);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DCaptionChanged(object sender, Layer3DCaptionChangedEventArgs args)
        {
            try
            {
                // Caption changes are ignored until a network layer is active.
                if (ActiveNetLayer3D == null)
                {
                    return;
                }
                Layer3DDataset layerDataset = (args as Layer3DEventArgs).Layer as Layer3DDataset;
                // Unlike the add path, this test requires a theme. A caption change is forwarded
                // only for themed network layers that the list's indexer resolves to an entry.
                if (layerDataset != null && layerDataset.Theme != null && NetworkAnalystHelper.IsNetworkDataset3D(layerDataset.Dataset))
                {
                    NetLayer3D netLayer = m_netLayer3Ds[(args as Layer3DEventArgs).Layer];
                    if (netLayer != null)
                    {
                        OnNetLayerCaptionChanged(args.OldCaption, args.NewCaption);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion 继承SceneChangedEvents

        #region 实现IDispose接口
        /// <summary>
        /// Handlers are removed first, so no scene or layer event reaches the network layers while
        /// they are being disposed. The list is then disposed entry by entry, cleared and set to
        /// null.
        /// </summary>
        public override void Dispose()
        {
            this.UnRegister();

            for (int i = 0; i < this.m_netLayer3Ds.Count; i++)
            {
                this.m_netLayer3Ds[i].Dispose();
            }
            this.m_netLayer3Ds.Clear();
            this.m_netLayer3Ds = null;
        }
        #endregion
    }
}
