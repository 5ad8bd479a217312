/*
 * Connects network-analysis editing to a two-dimensional map control. It keeps a NetLayer wrapper
 * for each network dataset layer and keeps that collection in step with map open, close and layer
 * add, remove and caption events once Register has hooked them. The EditAction setter decides the
 * control's track mode, its map action, the Tracked subscription and the tips box. A point is
 * added through the Tracked event, which calls AddElement. A point is moved through MouseDown,
 * which finds the nearest geometry and its element, then timer ticks that draw a blue preview,
 * then MouseUp, which commits through MovingSelectedPointElement. The m_moving fields carry that
 * drag state between these handlers.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.GISAnalyst;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Controls;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using Action = SuperMap.UI.Action;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 二维网络分析窗体类
    /// </summary>
    internal class NetFormMap : NetForm
    {
        /// <summary>
        /// 网络分析跟踪点图层名称
        /// </summary>
        private const string m_movingLayerName = "MovingTrackingLayer";      // 用于平移点时显示的跟踪图层
        // 网络分析的元素中返回的数据集与各个图层关系是一一对应的，因此构建一个图层类保存从数据集中拆分出来的各个图层。
        private NetElement m_movingElement;                                 // 选中的平移元素
        /// <summary>
        /// Layer whose dataset held the geometry nearest the last MouseDown. GetClosedGeometry
        /// resets it to null at the start of every search, so it stays null when nothing was hit.
        /// MovingSelectedPointElement uses its dataset to query the original geometry again.
        /// </summary>
        private SuperMap.Mapping.Layer m_movingElementLayer;
        /// <summary>
        /// Preview copy of the dragged geometry. Each timer tick clones it from m_movingGeometry
        /// when it is null, moves it to the cursor, draws it, then hands it to ReleaseGeometry by
        /// reference.
        /// </summary>
        private Geometry m_movingCloneGeometry;
        /// <summary>
        /// Nearest geometry picked on MouseDown. Its inner point is the fixed reference from which
        /// both the preview offset and the final move offset are measured.
        /// </summary>
        private Geometry m_movingGeometry;

        //暂存中间键按下时用户在应用程序中的操作。
        private NetworkEditAction m_middleButtonkeepAction = NetworkEditAction.None;
        // 平移点时刷新跟踪图层的定时器
        private System.Windows.Forms.Timer m_movingTimer;
        // 消息提示框
        private UserTipsControl m_tips;

        /// <summary>
        /// Current editing mode. Setting it switches the map control's track mode and action, the
        /// Tracked subscription and the tips box to match, then raises the change event.
        /// </summary>
        public override NetworkEditAction EditAction
        {
            get
            {
                return m_action;
            }
            set
            {
                // Assigning the value already held does nothing, so the change event is not raised
                // twice for the same mode.
                if (value != this.m_action)
                {
                    // 取消使用
                    if (value == NetworkEditAction.None)
                    {
                        (m_form as IFormMap).MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);

                        // Leaving editing unhooks point capture, closes the tips box and returns
                        // the control to Edit track mode.
                        m_action = value;
                        if (m_tips != null)
                        {
                            m_tips.Close();
                        }
                        (m_form as IFormMap).MapControl.TrackMode = TrackMode.Edit;
                    }
                    else if (m_action == NetworkEditAction.None || m_action == NetworkEditAction.MovePoint
                        || m_action == NetworkEditAction.UpdateNodeWeight || m_action == NetworkEditAction.UpdateEdgeWeight)
                    {
                        (m_form as IFormMap).MapControl.TrackMode = TrackMode.Track;
                        // Only AddPoint and MovePoint capture points through Tracked. Removing the
                        // handler before adding it keeps a single subscription even if it was
                        // already attached, because .NET events compare delegates by target and
                        // method.
                        if (value == NetworkEditAction.AddPoint || value == NetworkEditAction.MovePoint)
                        {
                            (m_form as IFormMap).MapControl.Action = Action.Select;
                            (m_form as IFormMap).MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
                            (m_form as IFormMap).MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
                        }
                        // The field is set before SetTipsText runs further down, because that
                        // method reads EditAction to choose its text.
                        m_action = value;
                        // The tips box follows the cursor from here until editing ends and it is
                        // closed.
                        m_tips.IsHideWhenTipsOut = false;
                        m_tips.StartToShow();
                    }
                    else if (m_action == NetworkEditAction.AddPoint)
                    {
                        // Coming from AddPoint, only a switch to MovePoint keeps point capture.
                        // Any other non-None mode, such as a weight update, puts the map in Pan.
                        if (value == NetworkEditAction.MovePoint)
                        {
                            (m_form as IFormMap).MapControl.TrackMode = TrackMode.Track;
                            (m_form as IFormMap).MapControl.Action = Action.Select;
                            (m_form as IFormMap).MapControl.Tracked -= new TrackedEventHandler(MapControl_Tracked);
                            (m_form as IFormMap).MapControl.Tracked += new TrackedEventHandler(MapControl_Tracked);
                        }
                        else
                        {
                            (m_form as IFormMap).MapControl.Action = Action.Pan;
                        }
                        // The field is set before SetTipsText runs below, because that method
                        // reads EditAction to choose its text.
                        m_action = value;
                        m_tips.IsHideWhenTipsOut = false;
                        m_tips.StartToShow();
                    }
                    else
                    {
                        // Transitions between other non-None modes only store the value and change
                        // nothing on the map control.
                        m_action = value;
                    }
                    // Refreshes the tips text for the mode just stored.
                    SetTipsText();
                    // If editing ended while the control was still in Select, the control goes
                    // back to Edit track mode and Pan, so a plain click no longer selects
                    // features.
                    if (m_action == NetworkEditAction.None && (m_form as IFormMap).MapControl.Action == Action.Select)
                    {
                        (m_form as IFormMap).MapControl.TrackMode = TrackMode.Edit;
                        (m_form as IFormMap).MapControl.Action = Action.Pan;
                    }
                    // The event carries the mode now stored.
                    OnEditActionChanged(this, new EditActionChangedEventArgs(m_action));
                }

            }
        }

        /// <summary>
        ///构造二维网络分析窗口
        ///</summary>
        public NetFormMap(IFormMap formMap)
            : base(formMap)
        {
            // Starts with no drag in progress. The timer is created lazily on the first MouseDown
            // that hits a geometry.
            m_movingElement = null;//选中的平移元素
            m_movingElementLayer = null;//选中的平移元素所在图层
            m_movingCloneGeometry = null;//选中的平移元素的复制几何体
            m_middleButtonkeepAction = NetworkEditAction.None;//暂存中间键按下时用户在应用程序中的操作。
            m_movingTimer = null;//定时器
            // The map control comes from the hosting form that the base class stores in m_form.
            MapControl mapControl = (m_form as IFormMap).MapControl;//获取当前地图
            // The tips box is tied to this map control and is reused across every mode change.
            m_tips = new UserTipsControl(mapControl);//构造消息提示框
            // Offset of the tips box from the cursor position it follows.
            m_tips.Offset = new Point(16, -18);

            // KeyUp is hooked here and not in Register, so it stays attached whatever Register or
            // UnRegister do.
            mapControl.KeyUp += new KeyEventHandler(mapControl_KeyUp);
        }

        /// <summary>
        /// Pressing Escape hands control to ShowUpdateWeightGeo, which is defined outside this
        /// class.
        /// </summary>
        private void mapControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Called on every Escape release, whatever the current EditAction.
                ShowUpdateWeightGeo();
            }
        }

        /// <summary>
        /// 接口中方法
        /// 刷新
        /// </summary>
        public override void Refresh()
        {
            // Redraws the whole map. Any exception is written as a stack trace to the application
            // output and not rethrown.
            try
            {
                if (m_form != null)
                {
                    // Cast of the base class's hosting form to its map interface.
                    IFormMap formMap = m_form as IFormMap;
                    (m_form as IFormMap).MapControl.Map.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///　接口中的方法
        /// 刷新控件重绘
        /// </summary>
        public override void Invalidate()
        {
            // Only repaints the control. Unlike Refresh, it does not redraw the map contents.
            if (m_form != null)
            {
                // Cast of the base class's hosting form to its map interface.
                IFormMap formMap = m_form as IFormMap;
                (m_form as IFormMap).MapControl.Invalidate();
            }
        }

        /// <summary>
        /// 清空选中的元素
        /// </summary>
        public override void ClearSelectedElements()
        {
            // Cast of the base class's hosting form to its map interface, with a null check before
            // use.
            IFormMap form = this.m_form as IFormMap;
            if (form != null)
            {
                // Clears the whole tracking layer, including any drag preview, and then notifies
                // through the base class.
                form.MapControl.Map.TrackingLayer.Clear();
                // Base-class notification that the selection was cleared.
                this.OnClearSelectedElements();
            }
        }

        /// <summary>
        /// 向地图中添加数据集作为图层
        /// </summary>
        /// <param name="dataset"></param>
        public override void AddLayer(DatasetVector dataset)
        {
            // Adds the dataset to the map. When Register has run, this also fires
            // Layers_LayerAdded, which wraps network datasets in a NetLayer.
            try
            {
                // Map layer created from the dataset, or null.
                Layer layer = CommonToolkit.MapWrap.AddDatasetToMap((m_form as IFormMap).MapControl.Map, dataset, true);
                // Null check before the layer is changed.
                if (layer != null)
                {
                    // Snapping is switched off on the added layer.
                    layer.IsSnapable = false;
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据数据集获取地图中的图层
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public override object GetLayer(DatasetVector dataset)
        {
            // Returns the first map layer whose Dataset equals the given dataset. It returns null
            // for a null dataset, when no layer matches, or after a logged exception. Callers cast
            // the object result to Layer.
            Layer layer = null;
            try
            {
                // A null dataset skips the search and returns null.
                if (dataset != null)
                {
                    // Map layers returned by GetLayers, searched in the order given.
                    List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers((m_form as IFormMap).MapControl.Map);
                    // Linear search over the map layers.
                    foreach (Layer value in layers)
                    {
                        // Comparison by the dataset's Equals.
                        if (dataset.Equals(value.Dataset))
                        {
                            // First matching layer.
                            layer = value;
                            // Stops at the first match, so later layers on the same dataset are
                            // not returned.
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // The first matching layer, or null when nothing matched.
            return layer;
        }

        /// <summary>
        /// 从地图中移除图层
        /// </summary>
        /// <param name="dataset"></param>
        public override void ClearLayer(DatasetVector dataset)
        {
            // Removes the layers on this dataset. With handlers registered, Layers_LayerRemoved
            // then drops any matching NetLayer.
            try
            {
                (m_form as IFormMap).MapControl.Map.Layers.RemoveByDataset(dataset);
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 接口中方法
        /// 将窗口中的Map事件和控件事件进行注册
        /// </summary>
        public override void Register()
        {
            // Hooks the control and map events handled below. UnRegister removes the same set;
            // Tracked is managed separately by the EditAction setter.
            try
            {
                // Map control of the hosting form.
                MapControl mapControl = (m_form as IFormMap).MapControl;
                // Nothing is hooked when the form has no map control.
                if (mapControl != null)
                {
                    // Lets middle-button panning pause editing and other action changes end it.
                    mapControl.ActionChanged += new ActionChangedEventHandler(MapControl_ActionChanged);
                    // MouseUp ends a drag, a right click and a middle-button pan.
                    mapControl.MouseUp += new System.Windows.Forms.MouseEventHandler(MapControl_MouseUp);
                    // MouseDown starts a drag.
                    mapControl.MouseDown += new System.Windows.Forms.MouseEventHandler(MapControl_MouseDown);
                    // Builds the NetLayer collection when a map opens.
                    mapControl.Map.Opened += new MapOpenedEventHandler(Map_Opened);
                    // Clears the NetLayer collection when a map closes.
                    mapControl.Map.Closed += new MapClosedEventHandler(Map_Closed);
                    // Wraps network layers as they are added.
                    mapControl.Map.Layers.LayerAdded += new LayerAddedEventHandler(Layers_LayerAdded);
                    // Drops wrappers for removed layers.
                    mapControl.Map.Layers.LayerRemoved += new LayerRemovedEventHandler(Layers_LayerRemoved);
                    // Forwards caption changes of wrapped layers.
                    mapControl.Map.Layers.LayerCaptionChanged += new LayerCaptionChangedEventHandler(Layers_LayerCaptionChanged);
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 接口中方法
        /// 将窗口中的Map事件和控件事件取消注册
        /// </summary>
        public override void UnRegister()
        {
            // Mirror of Register. A new delegate built from the same method removes the earlier
            // subscription, since delegate equality compares target and method.
            try
            {
                // Map control of the hosting form.
                MapControl mapControl = (m_form as IFormMap).MapControl;
                // Nothing is unhooked when the form has no map control.
                if (mapControl != null)
                {
                    // Removes the action-change handler.
                    mapControl.ActionChanged -= new ActionChangedEventHandler(MapControl_ActionChanged);
                    // Removes the mouse-up handler.
                    mapControl.MouseUp -= new System.Windows.Forms.MouseEventHandler(MapControl_MouseUp);
                    // Removes the mouse-down handler.
                    mapControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(MapControl_MouseDown);
                    // Removes the map-opened handler.
                    mapControl.Map.Opened -= new MapOpenedEventHandler(Map_Opened);
                    // Removes the map-closed handler.
                    mapControl.Map.Closed -= new MapClosedEventHandler(Map_Closed);
                    // Removes the layer-added handler.
                    mapControl.Map.Layers.LayerAdded -= new LayerAddedEventHandler(Layers_LayerAdded);
                    // Removes the layer-removed handler.
                    mapControl.Map.Layers.LayerRemoved -= new LayerRemovedEventHandler(Layers_LayerRemoved);
                    // Removes the caption-changed handler.
                    mapControl.Map.Layers.LayerCaptionChanged -= new LayerCaptionChangedEventHandler(Layers_LayerCaptionChanged);
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 接口中方法
        /// 设置提示信息
        /// </summary>
        public override void SetTipsText()
        {
            // The first branch applies only in AddPoint mode when the first active element is an
            // input element and not one of the listed result types. Weight-update modes get fixed
            // prompts, and every other case hides the box.
            try
            {
                //设置提示框的提示信息
                if (m_tips != null && ActiveNetLayer != null && ActiveNetLayer.ActiveNetInstance != null && ActiveNetLayer.ActiveNetInstance.ActiveElements.Count > 0
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.None
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.ResultLine
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.ResultPoint
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.ResultRegion
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.ResultRoot
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.ResultRoute
                    && EditAction == NetworkEditAction.AddPoint)
                {
                    // The box may have been disposed after being closed, so it is checked before
                    // use.
                    if (m_tips != null && !m_tips.IsDisposed)
                    {
                        // Makes the tips box visible.
                        m_tips.IsVisible = true;
                        // The text shown depends on whether the first active element has a parent.
                        if (EditAction == NetworkEditAction.AddPoint)
                        {
                            // A child element shows its parent's name, so the tip names the group
                            // that a new point will join, matching AddElement, which also climbs
                            // to the parent.
                            if (ActiveNetLayer.ActiveNetInstance.ActiveElements[0].Parent != null)
                            {
                                // Parent element's name.
                                m_tips.Text = ActiveNetLayer.ActiveNetInstance.ActiveElements[0].Parent.Name;
                            }
                            else
                            {
                                // Element's own name, used when it has no parent.
                                m_tips.Text = ActiveNetLayer.ActiveNetInstance.ActiveElements[0].Name;
                            }
                        }
                    }
                }
                else if ((EditAction == NetworkEditAction.UpdateNodeWeight))
                {
                    // Guard against a null or disposed tips box.
                    if (m_tips != null && !m_tips.IsDisposed)
                    {
                        // Makes the tips box visible.
                        m_tips.IsVisible = true;
                        // Prompt asking the user to pick nodes.
                        m_tips.Text = NetworkAnalystResources.String_SelectNodes;
                    }
                }
                else if(EditAction == NetworkEditAction.UpdateEdgeWeight)
                {
                    // Guard against a null or disposed tips box.
                    if (m_tips != null && !m_tips.IsDisposed)
                    {
                        // Makes the tips box visible.
                        m_tips.IsVisible = true;
                        // Prompt asking the user to pick edges.
                        m_tips.Text = NetworkAnalystResources.String_SelectEdges;
                    }
                }
                else
                {
                    //其他情况下隐藏提示框并清空提示信息
                    if (m_tips != null && !m_tips.IsDisposed)
                    {
                        // Hides the tips box.
                        m_tips.IsVisible = false;
                        // Clears its text.
                        m_tips.Text = string.Empty;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 事件相应函数

        /// <summary>
        /// 响应Map关闭事件
        /// </summary>
        private void Map_Closed(object sender, MapClosedEventArgs e)
        {
            // The collection is emptied before subscribers hear of the close, and ActiveNetLayer
            // is cleared only after they have been told.
            try
            {
                // Drops every NetLayer wrapper.
                m_netLayers.Clear();
                // Raises NetMapClosed with the map that closed.
                this.OnNetMapClosed(e.Map);
                // No network layer is active after the close.
                ActiveNetLayer = null;
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 响应Map中的Opened事件
        /// </summary>
        private void Map_Opened(object sender, MapOpenedEventArgs e)
        {
            // Wraps each network-dataset layer without a theme in a NetLayer, then raises
            // NetMapOpened. The test here is Dataset.Type == Network, while Layers_LayerAdded uses
            // NetworkAnalystHelper.IsNetworkDataset2D.
            try
            {
                // Map layers of the opened map.
                List<SuperMap.Mapping.Layer> layers = CommonToolkit.MapWrap.GetLayers(e.Map);
                // Walks the layers in order.
                for (int i = 0; i < layers.Count; i++)
                {
                    // Layers with no dataset are skipped.
                    if (layers[i].Dataset != null)
                    {
                        // Themed layers are skipped, so only the plain network layer is wrapped.
                        if (layers[i].Dataset.Type == DatasetType.Network && layers[i].Theme == null)
                        {
                            // Looks up an existing wrapper for this layer. A null result means
                            // none exists yet, which prevents duplicates.
                            NetLayer netLayer = NetLayers[layers[i]];
                            // Only an unwrapped layer gets a new wrapper.
                            if (netLayer == null)
                            {
                                // Wrapper for this layer.
                                netLayer = new NetLayer(this, layers[i]);
                                // Null check on the new wrapper.
                                if (netLayer != null)
                                {
                                    // Adds the wrapper to the collection.
                                    m_netLayers.Add(netLayer);
                                }
                            }
                        }
                    }
                }
                //根据Map构造对应的NetLayer层的集合
                this.OnNetMapOpened(e.Map);
                // The first wrapped layer becomes active only if none was active already.
                if (ActiveNetLayer == null && m_netLayers.Count > 0)
                {
                    // First NetLayer in the collection.
                    ActiveNetLayer = m_netLayers[0];
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 响应控件事件，响应事件中将新添加的元素添加到网络模型中
        /// </summary>
        private void MapControl_Tracked(object sender, TrackedEventArgs e)
        {
            // Fires when the control finishes tracking a click while point capture is hooked.
            try
            {
                // Only AddPoint with an active input element proceeds. The four result types
                // listed here are rejected, and ActiveNetLayer is assumed non-null.
                if (EditAction == NetworkEditAction.AddPoint && ActiveNetLayer.ActiveNetInstance != null
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements.Count > 0
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.ResultRoot
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.ResultPoint
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.ResultRoute
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType != ElementType.ResultRegion)
                {
                    // The tracked geometry's inner point becomes the new point's location.
                    NetElement netElement = AddElement(e.Geometry.InnerPoint);
                    // Null means the point was rejected, either because it was outside tolerance
                    // or because a stop already exists there.
                    if (netElement != null)
                    {
                        // Cast of the hosting form to its map interface.
                        IFormMap form = this.m_form as IFormMap;
                        // Redraws the map so the new point appears.
                        form.MapControl.Map.Refresh();

                        // After a begin point is placed, the active element moves on to the
                        // matching end group so the next click places the end. For example, in
                        // TraceFindPath, clicking with BeginStop active makes the first top-level
                        // EndStop or EndEdge active.
                        if (ActiveNetLayer.ActiveNetInstance.InstanceType == InstanceType.TraceFindPath)
                        {
                            // Applies only when the point just placed was a BeginStop or
                            // BeginEdge.
                            if (ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType == ElementType.BeginStop
                                || ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType == ElementType.BeginEdge)
                            {
                                // Elements of the active instance, searched below.
                                NetElementCollection netElements = ActiveNetLayer.ActiveNetInstance.NetElements;
                                // Number of elements.
                                int count = netElements.Count;
                                // Searches the elements in order.
                                for (int i = 0; i < count; i++)
                                {
                                    // Parent == null picks the top-level group element and not one
                                    // of its children.
                                    if ((netElements[i].ElementType == ElementType.EndStop && netElements[i].Parent == null)
                                        || (netElements[i].ElementType == ElementType.EndEdge && netElements[i].Parent == null))
                                    {
                                        // Single-element active list for the end group.
                                        List<NetElement> activeElements = new List<NetElement>();
                                        // Adds the end group to the list.
                                        activeElements.Add(netElements[i]);
                                        // The end group becomes the active element.
                                        ActiveNetLayer.ActiveNetInstance.ActiveElements = activeElements;
                                        // Stops at the first match.
                                        break;
                                    }
                                }
                            }
                        }
                        else if (ActiveNetLayer.ActiveNetInstance.InstanceType == InstanceType.FindClosestFacility)
                        {
                            // In closest-facility analysis, placing an Event switches to the first
                            // top-level Service group.
                            if (ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType == ElementType.Event)
                            {
                                // Elements of the active instance, searched below.
                                NetElementCollection netElements = ActiveNetLayer.ActiveNetInstance.NetElements;

                                // Number of elements.
                                int count = netElements.Count;
                                // Searches the elements in order.
                                for (int i = 0; i < count; i++)
                                {
                                    // Parent == null picks the top-level group element and not one
                                    // of its children.
                                    if (netElements[i].ElementType == ElementType.Service && netElements[i].Parent == null)
                                    {
                                        // Single-element active list for the Service group.
                                        List<NetElement> activeElements = new List<NetElement>();
                                        // Adds the Service group to the list.
                                        activeElements.Add(netElements[i]);
                                        // The Service group becomes the active element.
                                        ActiveNetLayer.ActiveNetInstance.ActiveElements = activeElements;
                                        // Stops at the first match.
                                        break;
                                    }
                                }
                            }
                        }
                        else if (ActiveNetLayer.ActiveNetInstance.InstanceType == InstanceType.FindCriticalElement)
                        {
                            // In critical-element analysis, placing CRTBegin switches to the first
                            // top-level CRTEnd group.
                            if (ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType == ElementType.CRTBegin)
                            {
                                // Elements of the active instance, searched below.
                                NetElementCollection netElements = ActiveNetLayer.ActiveNetInstance.NetElements;
                                // Number of elements.
                                int count = netElements.Count;
                                // Searches the elements in order.
                                for (int i = 0; i < count; i++)
                                {
                                    // Parent == null picks the top-level group element and not one
                                    // of its children.
                                    if ((netElements[i].ElementType == ElementType.CRTEnd && netElements[i].Parent == null))
                                    {
                                        // Single-element active list for the CRTEnd group.
                                        List<NetElement> activeElements = new List<NetElement>();
                                        // Adds the CRTEnd group to the list.
                                        activeElements.Add(netElements[i]);
                                        // The CRTEnd group becomes the active element.
                                        ActiveNetLayer.ActiveNetInstance.ActiveElements = activeElements;
                                        // Stops at the first match.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The default message is out of tolerance. AddElement also returns null
                        // for a duplicate stop, and in that case this message follows the
                        // duplicate-stop message.
                        string tip = NetworkAnalystResources.String_StopOutOfTolerance;
                        // The message is chosen by the type of the first active element.
                        if (ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType == ElementType.Event)
                        {
                            // In closest, connected and critical element analyses, an Event point
                            // gets the node-only message.
                            if (ActiveNetLayer.ActiveNetInstance.InstanceType == InstanceType.FindClosestElement
                                || ActiveNetLayer.ActiveNetInstance.InstanceType == InstanceType.FindConnectedElement
                                || ActiveNetLayer.ActiveNetInstance.InstanceType == InstanceType.FindCriticalElement)
                            {
                                // Node-only message.
                                tip = NetworkAnalystResources.String_OnlyNodeValid;
                            }
                        }
                        else if (ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType == ElementType.BeginStop ||
                            ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType == ElementType.EndStop ||
                            ActiveNetLayer.ActiveNetInstance.ActiveElements[0].ElementType == ElementType.NodeStop)
                        {
                            // Stop types likewise get the node-only message.
                            tip = NetworkAnalystResources.String_OnlyNodeValid;
                        }
                        // Writes the chosen message to the application output.
                        Application.ActiveApplication.Output.Output(tip);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //鼠标按下时查找要平移的元素，并启动定时器显示平移效果。
        private void MapControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A drag starts only for a left click in MovePoint with at least one active element.
            // OnMouseDown is forwarded for every press that does not throw.
            try
            {
                // Checks the button, the mode and that an active instance with active elements
                // exists.
                if (e.Button == MouseButtons.Left && (EditAction == NetworkEditAction.MovePoint)
                    && ActiveNetLayer != null
                    && ActiveNetLayer.ActiveNetInstance != null
                    && ActiveNetLayer.ActiveNetInstance.ActiveElements.Count > 0)
                {
                    // Active analysis instance.
                    NetInstance netInstance = ActiveNetLayer.ActiveNetInstance;

                    // Nearest geometry found below, or null.
                    Geometry geometry = null;
                    // Uses the live cursor position and not e.Location, converted to client and
                    // then map coordinates.
                    System.Drawing.Point pCursor = (m_form as IFormMap).MapControl.PointToClient(Cursor.Position);
                    // Cursor position in map coordinates.
                    Point2D point = ((m_form as IFormMap).MapControl as MapControl).Map.PixelToMap(pCursor);

                    // Clears any geometry left over from an earlier press.
                    m_movingGeometry = null;
                    // Searches the instance's input datasets within the environment tolerance and
                    // sets m_movingElementLayer as a side effect.
                    geometry = GetClosedGeometry(netInstance.InputDatasets, point, ActiveNetLayer.NetEnvironment.Tolerance);
                    // Both a geometry and its layer are needed to start a drag.
                    if (geometry != null && m_movingElementLayer != null)
                    {
                        // All map layers, whose selections are cleared below.
                        List<Layer> layers = CommonToolkit.MapWrap.GetLayers((m_form as IFormMap).MapControl.Map);
                        // Walks every layer.
                        foreach (Layer layer in layers)
                        {
                            // Clears the selection in every layer, so only the hit geometry ends
                            // up selected.
                            layer.Selection.Clear();
                        }

                        // Stored as the drag reference.
                        m_movingGeometry = geometry;
                        // Selects the hit geometry in its layer.
                        m_movingElementLayer.Selection.Add(geometry.ID);
                        // Finds the analysis element whose ID matches the hit geometry in its
                        // layer's dataset.
                        m_movingElement = GetNetElementByGeometryID(geometry.ID, m_movingElementLayer.Dataset);

                        // Notifies the instance that this element is now selected.
                        netInstance.OnElementSelectChanged(m_movingElement);
                        // The timer is created once, with a 150 ms interval, and reused for later
                        // drags.
                        if (m_movingTimer == null)
                        {
                            // New Windows Forms timer.
                            m_movingTimer = new System.Windows.Forms.Timer();
                            // Ticks every 150 ms.
                            m_movingTimer.Interval = 150;
                            // Each tick redraws the preview.
                            m_movingTimer.Tick += new EventHandler(m_movingTimer_Tick);
                        }
                        // Starts, or restarts, the preview ticks.
                        m_movingTimer.Start();
                    }
                }
                // Forwards the press to the base class.
                OnMouseDown(sender, e);
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //计算两点之间的距离。
        private double GetDistance(Point2D from, Point2D to)
        {
            // Euclidean distance. For example, (0,0) to (3,4) gives sqrt(9+16) = 5.
            double result = 0;
            try
            {
                // Square root of the summed squared differences in X and Y.
                result = Math.Sqrt(Math.Pow(from.X - to.X, 2) + Math.Pow(from.Y - to.Y, 2));
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Stays 0 if an exception was logged.
            return result;
        }

        //获取点下距离最近的Geometry对象
        private Geometry GetClosedGeometry(DatasetVector[] datasets, Point2D point, double tolerance)
        {
            // Returns the geometry whose inner point lies nearest the point, across all datasets
            // that have a map layer. It also records that geometry's layer in
            // m_movingElementLayer. Returns null when nothing lies inside the query box.
            Geometry result = null;
            // Reset, so a miss leaves no stale layer.
            m_movingElementLayer = null;
            try
            {
                // Null or empty dataset arrays return null.
                if (datasets != null && datasets.Length > 0)
                {
                    // Geometry read from the current record.
                    Geometry current = null;
                    // The minimum carries across datasets, so the winner is global and not per
                    // dataset.
                    double minDistance = double.MaxValue;
                    // Searches each dataset in turn.
                    for (int i = 0; i < datasets.Length; i++)
                    {
                        // Dataset being searched.
                        DatasetVector tmpDataset = datasets[i];
                        // Datasets that are not shown as a map layer are skipped.
                        SuperMap.Mapping.Layer layer = GetLayer(tmpDataset) as Layer;
                        // Only datasets with a map layer are queried.
                        if (layer != null)
                        {
                            // Square box of side 2 × tolerance centred on the point. For example,
                            // (100,50) with tolerance 5 gives (95,45)-(105,55).
                            Rectangle2D rect2D = new Rectangle2D((double)(point.X - tolerance), (double)(point.Y - tolerance), (double)(point.X + tolerance), (double)(point.Y + tolerance));
                            // Static cursor over the records whose geometry meets the box.
                            Recordset recordset = tmpDataset.Query(rect2D, CursorType.Static);
                            // Empty or null record sets are skipped.
                            if (recordset != null && recordset.RecordCount > 0)
                            {
                                // Reads every record in the set.
                                while (!recordset.IsEOF)
                                {
                                    // Geometry of the current record.
                                    current = recordset.GetGeometry();
                                    // The first geometry read is accepted without a distance test.
                                    if (result == null)
                                    {
                                        // First candidate.
                                        result = current;
                                        // Layer of the first candidate.
                                        m_movingElementLayer = layer;
                                        // Distance to the first candidate's inner point.
                                        minDistance = GetDistance(current.InnerPoint, point);
                                    }
                                    else if (current != null)
                                    {
                                        // Distance is measured to the inner point and not to the
                                        // shape. A strict less-than keeps the earlier geometry on
                                        // a tie.
                                        if (GetDistance(current.InnerPoint, point) < minDistance)
                                        {
                                            // New minimum distance.
                                            minDistance = GetDistance(current.InnerPoint, point);
                                            // The beaten previous best is released before being
                                            // replaced.
                                            CommonToolkit.ReleaseGeometry(ref result);
                                            // New best geometry.
                                            result = current;
                                            // Layer of the new best.
                                            m_movingElementLayer = layer;
                                        }
                                        else
                                        {
                                            // Losing geometries are released at once.
                                            CommonToolkit.ReleaseGeometry(ref current);
                                        }
                                    }
                                    // Next record.
                                    recordset.MoveNext();
                                }
                                // Releases the record set after reading.
                                CommonToolkit.ReleaseRecordset(ref recordset);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Nearest geometry, or null.
            return result;
        }

        //定时处理
        private void m_movingTimer_Tick(object sender, EventArgs e)
        {
            // Any exception in a tick is ignored by the empty catch.
            try
            {
                // The timer stops itself once the mode is no longer MovePoint.
                if (EditAction == NetworkEditAction.MovePoint)
                {
                    // Nothing is drawn until a drag has both an element and a geometry.
                    if (m_movingElement != null && m_movingGeometry != null)
                    {
                        // Cursor in client coordinates.
                        System.Drawing.Point pCursor = (m_form as IFormMap).MapControl.PointToClient(Cursor.Position);
                        // Cursor in map coordinates.
                        Point2D point = (m_form as IFormMap).MapControl.Map.PixelToMap(pCursor);
                        (m_form as IFormMap).MapControl.Map.TrackingLayer.Clear();

                        // Clones the picked geometry when no preview copy is held.
                        if (m_movingCloneGeometry == null)
                        {
                            // Preview copy of the picked geometry.
                            m_movingCloneGeometry = m_movingGeometry.Clone();
                        }
                        // Moves the preview so its inner point lands on the cursor. For example,
                        // inner point (10,10) and cursor (13,14) give an offset of (3,4).
                        m_movingCloneGeometry.Offset(point.X - m_movingCloneGeometry.InnerPoint.X, point.Y - m_movingCloneGeometry.InnerPoint.Y);

                        (m_movingCloneGeometry as GeoCompound)[0].Style.LineColor = Color.Blue;
                        (m_form as IFormMap).MapControl.Map.TrackingLayer.Add(m_movingCloneGeometry, m_movingLayerName);
                        (m_form as IFormMap).MapControl.Map.RefreshTrackingLayer();
                        // The preview copy is released at the end of every tick.
                        CommonToolkit.ReleaseGeometry(ref m_movingCloneGeometry);
                    }
                }
                else
                {
                    // Stops further ticks.
                    m_movingTimer.Stop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// MapControl控件的鼠标弹起事件
        /// 对右键和中键的相应，取消网络分析事件，将网络分析设置为编辑状态
        /// </summary>
        private void MapControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Does nothing at all, not even forwarding OnMouseUp, when no network layer is active.
            try
            {
                // Returns early without an active network layer.
                if (ActiveNetLayer == null)
                {
                    return;
                }
                // A right click ends editing and leaves the map in Pan.
                if (e.Button == MouseButtons.Right)
                {
                    //点击右键，切换到浏览行为，取消网络分析
                    (m_form as IFormMap).MapControl.Action = Action.Pan;
                    // Goes through the setter, so the handlers and tips box are cleaned up too.
                    EditAction = NetworkEditAction.None;
                }
                else if (EditAction == NetworkEditAction.MovePoint && m_movingElement != null)
                {
                    // Element to commit.
                    if (m_movingElement != null)
                    {
                        // The drop point is e.Location in map coordinates, which is where the drag
                        // is committed.
                        Point2D point2D = (m_form as IFormMap).MapControl.Map.PixelToMap(e.Location);
                        // Commits the move of the element to the drop point.
                        MovingSelectedPointElement(m_movingElement, m_movingGeometry, point2D);
                        // Drag element is cleared after the commit.
                        m_movingElement = null;
                    }
                    // Both drag geometries are released whether or not the commit succeeded.
                    CommonToolkit.ReleaseGeometry(ref m_movingGeometry);
                    CommonToolkit.ReleaseGeometry(ref m_movingCloneGeometry);
                }
                // Restores the mode saved by MapControl_ActionChanged when a middle-button pan
                // began, then clears the saved value.
                if (e.Button == MouseButtons.Middle)
                {
                    //释放中间按键
                    EditAction = this.m_middleButtonkeepAction;
                    // Clears the saved mode.
                    this.m_middleButtonkeepAction = NetworkEditAction.None;
                }
                // Once the timer exists, any button release stops the preview and clears the
                // tracking layer.
                if (m_movingTimer != null)
                {
                    // Stops the preview ticks.
                    m_movingTimer.Stop();
                    (m_form as IFormMap).MapControl.Map.TrackingLayer.Clear();
                    (m_form as IFormMap).MapControl.Invalidate();
                }

                // Forwards the release to the base class.
                OnMouseUp(sender, e);
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// MapControl控件的ActionChanged事件的相应，鼠标中间键按下时，保存其他行为，切换回浏览行为
        /// </summary>
        private void MapControl_ActionChanged(object sender, ActionChangedEventArgs e)
        {
            // Any action change away from Select ends editing. A middle-button Pan2 first saves
            // the current mode, which MouseUp then restores. For example, AddPoint is saved, the
            // mode becomes None during the pan, and AddPoint is restored on release.
            try
            {
                // Ignored when no network layer is active.
                if (ActiveNetLayer == null)
                {
                    return;
                }

                // Saves the mode only when the new action is Pan2, the middle button is down and
                // editing is active.
                if (e.NewAction == Action.Pan2 && System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.Middle
                    && this.EditAction != NetworkEditAction.None)
                {
                    //保存用户在应用程序中的操作，将用户改变地图的操作切换为浏览器。在鼠标抬起时即中间键释放时切换为以前的操作。
                    this.m_middleButtonkeepAction = this.EditAction;
                }
                // Runs after the save above, so a middle-button pan also ends editing until
                // release.
                if (EditAction != NetworkEditAction.None && e.NewAction != Action.Select)
                {
                    (m_form as IFormMap).MapControl.TrackMode = TrackMode.Edit;
                    // Goes through the setter, so the handlers and tips box are cleaned up too.
                    this.EditAction = NetworkEditAction.None;
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当在Map中添加图层后的响应事件，用于从地图的所有图层中构造出需要的图层（在这里被称为网络图层NetLayer）
        /// </summary>
        private void Layers_LayerAdded(object sender, LayerAddedEventArgs args)
        {
            // Wraps a newly added plain 2D network layer once, announces it, and makes it active
            // only if none is active.
            try
            {
                //由于当前MapControl中的Map已经添加图层，故直接取参数args.Layer
                if (args.Layer.Dataset != null && args.Layer.Theme == null)
                {
                    // Only 2D network datasets qualify.
                    if (NetworkAnalystHelper.IsNetworkDataset2D(args.Layer.Dataset))
                    {
                        // Looks up an existing wrapper. A null result means the layer is not
                        // wrapped yet.
                        NetLayer netLayer = NetLayers[args.Layer];
                        // Only an unwrapped layer gets a new wrapper.
                        if (netLayer == null)
                        {
                            // Wrapper for the added layer.
                            netLayer = new NetLayer(this, args.Layer);
                            // Null check on the new wrapper.
                            if (netLayer != null)
                            {
                                // Adds the wrapper to the collection.
                                m_netLayers.Add(netLayer);
                                // Announced after it is in the collection.
                                OnNetLayerAdded(netLayer);
                                // Only the first wrapper becomes active.
                                if (ActiveNetLayer == null)
                                {
                                    // New wrapper becomes the active network layer.
                                    ActiveNetLayer = netLayer;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当在Map中删除图层后的响应事件，用于从图层中删除删除相关的图层
        /// </summary>
        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            // The lookup is by layer name through GetNetLayer. Removals are ignored when no
            // network layer is active.
            try
            {
                // Returns early without an active network layer.
                if (ActiveNetLayer == null)
                {
                    return;
                }
                //获取图层对应的网络分析中的图层
                NetLayer netLayer = GetNetLayer(args.Name);
                // Removals of layers that were never wrapped are ignored.
                if (netLayer != null)
                {
                    // Listeners are told before removal, while the wrapper is still in the
                    // collection.
                    OnNetLayerRemoved(netLayer);
                    // Drops the wrapper.
                    m_netLayers.Remove(netLayer);
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 图层标题发生改变时的响应事件，用于更新图层集合
        /// </summary>
        private void Layers_LayerCaptionChanged(object sender, LayerCaptionChangedEventArgs args)
        {
            // Forwards old and new captions only for network layers that have a wrapper.
            try
            {
                // Ignored when no network layer is active.
                if (ActiveNetLayer == null)
                {
                    return;
                }
                // Only network-dataset layers are considered.
                if (args.Layer.Dataset != null && args.Layer.Dataset.Type == DatasetType.Network)
                {
                    // Existing wrapper for this layer, or null.
                    NetLayer netLayer = NetLayers[args.Layer];
                    // Layers without a wrapper are ignored.
                    if (netLayer != null)
                    {
                        // Passes the old and new captions on.
                        OnNetLayerCaptionChanged(args.OldCaption, args.NewCaption);
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        /// <summary>
        /// 网络分析中的方法
        /// 添加元素（点）到网络模型中
        /// </summary>
        private NetElement AddElement(Point2D innerPoint)
        {
            // Creates a point at the given location under the active element's group. It returns
            // null when there is no active instance, when a stop already exists there, when the
            // instance's CreateNetElement returns null, or after a logged exception.
            NetElement netElement = null;
            try
            {
                //获取当前活动的网络环境。
                NetInstance netInstance = this.ActiveNetLayer.ActiveNetInstance;
                // Nothing is created without an active instance.
                if (netInstance != null)
                {
                    //获取当前活动的元素。
                    NetElement activeElement = netInstance.ActiveElements[0];
                    // A child element is replaced by its parent, so new points join the group and
                    // do not nest under a sibling.
                    if (activeElement.Parent != null)
                    {
                        // Parent group used for the new point.
                        activeElement = activeElement.Parent;
                    }
                    //判断该位置是否已存在站点，存在时不再添加站点。
                    if (!NetworkAnalystHelper.IsStopExist(netInstance, activeElement, innerPoint))
                    {
                        //创建站点。
                        netElement = netInstance.CreateNetElement(activeElement, innerPoint);
                    }
                    else
                    {
                        //（双击站点会出现这个情况）
                        Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_Error_OneLocationOnlyOneStop);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Logged without an exception info type.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            // Created element, or null.
            return netElement;
        }

        /// <summary>
        /// 将选中的点元素移动到指定位置
        /// </summary>
        /// <param name="activeElement">要移动的活动点对象</param>
        /// <param name="movingGeometry">要移动的Geometry对象</param>
        /// <param name="hitPoint">所选中的点</param>
        private bool MovingSelectedPointElement(NetElement activeElement, Geometry movingGeometry, Point2D hitPoint)
        {
            // Returns true only when an element of the element's related type lies within
            // tolerance of the hit point and the drag geometry exists. Otherwise the element is
            // left unchanged. The caller in MouseUp does not read the result.
            bool result = false;
            try
            {
                (m_form as IFormMap).MapControl.Map.TrackingLayer.Clear();
                //当选择结果为线对象时，则获取距离点击位置最近的结点
                NetworkQueryResult queryResult = ActiveNetLayer.ActiveNetInstance.GetGeometryWithInnerPoint(hitPoint, ActiveNetLayer.NetEnvironment.Tolerance, activeElement.RelatedType);
                // Without a result or a drag geometry nothing is moved.
                if (queryResult != null && movingGeometry != null)
                {
                    //如果是结点，则使用结点内点代替点击点
                    if (activeElement.RelatedType == NeededGeometryType.Node)
                    {
                        // Drop point replaced by the node's inner point.
                        hitPoint = queryResult.RelatedGeometry.InnerPoint;
                    }
                    // The element is rebound to the network feature it now sits on.
                    activeElement.RelatedID = queryResult.RelatedID;

                    // The queried geometry is disposed once its ID and inner point have been
                    // taken.
                    queryResult.RelatedGeometry.Dispose();
                    //现根据几何对象的ID获取对象集，根据几何对象对象集的内点与当前点数据进行置。
                    int[] IDs = { m_movingElement.ID };
                    // Reads the stored geometry again from the layer picked on MouseDown.
                    Recordset recordset = (m_movingElementLayer.Dataset as DatasetVector).Query(IDs, CursorType.Static);
                    // Stored geometry of the element.
                    Geometry originialGeo = recordset.GetGeometry();
                    // Offset is the drop point minus the picked geometry's inner point. For
                    // example, drop (20,5) and inner point (18,5) move it by (2,0).
                    originialGeo.Offset(hitPoint.X - movingGeometry.InnerPoint.X, hitPoint.Y - movingGeometry.InnerPoint.Y);

                    //更新几何对象原来的NetElement
                    activeElement.Geometry = originialGeo;

                    //释放资源
                    CommonToolkit.ReleaseGeometry(ref originialGeo);
                    // Releases the record set after use.
                    CommonToolkit.ReleaseRecordset(ref recordset);                    
                    //刷新当前控件
                    Refresh();

                    // Move succeeded.
                    result = true;
                }
            }
            catch (System.Exception ex)
            {
                // Logged without an exception info type.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            // True only after a successful move.
            return result;
        }

        /// <summary>
        /// 接口中的方法
        /// 获取当前网络图层对应的结点图层。
        /// </summary>
        /// <returns>结点图层</returns>
        public override object GetNodeLayerInternal()
        {
            // Returns the first point layer whose dataset's parent is the active network layer's
            // dataset, that is, its node layer. Returns null when nothing matches or after a
            // logged exception, which includes the case where no network layer is active.
            Layer layer = null;
            try
            {
                // Nothing is searched without a hosting form.
                if (m_form != null)
                {
                    //首先获取对应图集
                    IFormMap formMap = m_form as IFormMap;
                    // Map layers, searched in order.
                    List<Layer> myArrLayers = CommonToolkit.MapWrap.GetLayers((m_form as IFormMap).MapControl.Map);
                    // Linear search over the layers.
                    foreach (Layer value in myArrLayers)
                    {
                        // Matches a point dataset whose parent is the active network's dataset.
                        if (value.Dataset != null && value.Dataset.Type == DatasetType.Point
                            && (value.Dataset as DatasetVector).ParentDataset == ActiveNetLayer.Layer.Dataset)
                        {
                            // First matching layer.
                            layer = value;
                            // Stops at the first match.
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Logged without an exception info type.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            // Node layer, or null.
            return layer;
        }

        /// <summary>
        /// 根据几何对象的ID获取对应的NetElement数据（主要获取结点的NetElement数据）
        /// </summary>
        /// <param name="id">要查找的当前层中几何对象的ID</param>
        /// <param name="currentDataset">当前层的图层</param>
        private NetElement GetNetElementByGeometryID(int id, Dataset currentDataset)
        {
            // Maps the dataset to an element type, then searches only the first top-level element
            // of that type for a child with the given ID. Returns null when nothing matches.
            NetElement element = null;
            try
            {
                // Element type that the active instance links to this dataset.
                ElementType type = ActiveNetLayer.ActiveNetInstance.GetElementTypeByDataset(currentDataset);
                // Walks the top-level elements of the active instance.
                foreach (NetElement tempElement in ActiveNetLayer.ActiveNetInstance.NetElements)
                {
                    // Only the group of the dataset's element type is searched.
                    if (type == tempElement.ElementType)
                    {
                        // Children of that group.
                        foreach (NetElement childElement in tempElement.NetElements)
                        {
                            // Match on the geometry ID.
                            if (childElement.ID == id)
                            {
                                // Matching child element.
                                element = childElement;
                                // Leaves the inner loop.
                                break;
                            }
                        }
                        // Leaves the outer loop even without a match, so later groups of the same
                        // type are never searched.
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Stack trace is logged to the application output as an exception entry and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Matching element, or null.
            return element;
        }

        /// <summary>
        /// 根据图层名字在NetLayers集合中查找对应的图层
        /// </summary>
        /// <param name="layerName">图层的名字</param>
        protected NetLayer GetNetLayer(string layerName)
        {
            // Linear search by LayerName. Returns the first match, or null.
            NetLayer result = null;
            // Walks the collection in order.
            for (int i = 0; i < m_netLayers.Count; i++)
            {
                // Exact name comparison.
                if (m_netLayers[i].LayerName == layerName)
                {
                    // First matching wrapper.
                    result = m_netLayers[i];
                    // Stops at the first match.
                    break;
                }
            }
            // Matching wrapper, or null.
            return result;
        }

        #region 定义事件
        /// <summary>
        /// Raised by Map_Opened after the wrappers are built, before a default active layer is
        /// chosen.
        /// </summary>
        internal event NetMapOpenedHandler NetMapOpened;
        /// <summary>
        /// Raises NetMapOpened for the given map.
        /// </summary>
        private void OnNetMapOpened(Map map)
        {
            // Skipped when no handler is attached.
            if (NetMapOpened != null)
            {
                // Passes the map in the event arguments.
                NetMapOpened(this, new NetMapEventArgs(map));
            }
        }

        /// <summary>
        /// Raised by Map_Closed after the wrappers are cleared, before ActiveNetLayer is reset.
        /// </summary>
        internal event NetMapClosedHandler NetMapClosed;
        /// <summary>
        /// Raises NetMapClosed for the given map.
        /// </summary>
        private void OnNetMapClosed(Map map)
        {
            // Skipped when no handler is attached.
            if (NetMapClosed != null)
            {
                // Passes the map in the event arguments.
                NetMapClosed(this, new NetMapEventArgs(map));
            }
        }

        #endregion

        #region 释放资源

        /// <summary>
        /// The base cleanup runs first. Then each wrapper is disposed and the collection emptied.
        /// </summary>
        internal override void OnClosed()
        {
            // Base-class cleanup.
            base.OnClosed();
            // Walks every wrapper.
            foreach (NetLayer layer in NetLayers)
            {
                // Disposes the wrapper.
                layer.Dispose();
            }
            // Empties the collection.
            NetLayers.Clear();
        }
        #endregion
    }
}
