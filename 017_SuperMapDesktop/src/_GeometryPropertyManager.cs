/*
 * Keeps the docked property panel in step with one map form. It subscribes to events from the map
 * control, the layer collection, the form and the plugin's data-source manager, and each handler
 * rebuilds, refreshes or clears the panel. The left side of the panel is a tree built from the
 * first selected layer's selection, turned into a recordset. Picking a tree node chooses a
 * right-side editor type from the node kind and the geometry type, creates that editor by
 * reflection when the type changes, and loads the chosen record into it. Edits coming back from an
 * editor are written to the recordset, and a cross tagged "currentPoint" on the tracking layer
 * marks the current vertex. The m_isReFillPropertyWindow flag stops the panel from rebuilding
 * itself while this class raises the selection-changed event on its own.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using Point3D = SuperMap.Data.Point3D;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 用于给 FormMap 提供属性窗口同步相关方法与处理的辅助类。
    /// </summary>
    internal class _GeometryPropertyManager
    {
        /// <summary>
        /// The map form this manager serves. Every handler reads its MapControl, and most handlers
        /// compare it with the active form so that only the active map changes the shared panel.
        /// </summary>
        private FormMap m_formMap = null;
        /// <summary>
        /// When false, MapControl_GeometrySelectChanged and MapControl_EditHistoryChanged skip the
        /// rebuild. It is cleared only around calls where this class itself raises
        /// GeometrySelectChanged, and it is set back to true straight after.
        /// </summary>
        private bool m_isReFillPropertyWindow = true;

        #region 控件事件声明
        /// <summary>
        /// Each pair holds a handler delegate and the Weak wrapper built from it. RegisterEvents
        /// adds the wrapper to the event and UnRegisterEvents removes it, so the same wrapper
        /// instance has to stay in these fields between the two calls.
        /// </summary>
        EventHandler DoubleClickDelegate;
        WeakEventHandler WeakDoubleClickDelegate;
        EventHandler ActiveDelegate;
        WeakEventHandler WeakActiveDelegate;
        EventHandler DeactivateDelegate;
        WeakEventHandler WeakDeactivateDelegate;
        FormClosedEventHandler ClosedDelegate;
        WeakFormClosedEventHandler WeakClosedDelegate;
        EventHandler LeftControlChangedDelegate;
        WeakEventHandler WeakLeftControlChangedDelegate;
        EventHandler SeletedNodeChangedDelegate;
        WeakEventHandler WeakSeletedNodeChangedDelegate;
        GeometryEventHandler GeometryEventDelegate;
        WeakGeometryEventHandler WeakGeometryEventDelegate;
        UndoneEventHandler UndoneDelegate;
        WeakUndoneEventHandler WeakUndoneDelegate;
        RedoneEventHandler RedoneDelegate;
        WeakRedoneEventHandler WeakRedoneDelegate;
        GeometrySelectChangedEventHandler GeometrySelectChangedDelegate;
        WeakGeometrySelectChangedEventHandler WeakGeometrySelectChangedDelegate;
        MouseEventHandler MouseDelegate;
        WeakMouseEventHandler WeakMouseDelegate;
        LayerRemovedEventHandler LayerRemovedDelegate;
        WeakLayerRemovedEventHandler WeakLayerRemovedDelegate;
        LayerEditableChangedEventHandler LayerEditableChangedDelegate;
        WeakLayerEditableChangedEventHandler WeakLayerEditableChangedDelegate;
        #endregion        

        /// <summary>
        /// Subscribes at once, so formMap, its MapControl and that control's Map must already exist
        /// when the manager is constructed.
        /// </summary>
        internal _GeometryPropertyManager(FormMap formMap)
        {
            m_formMap = formMap;

            this.RegisterEvents();
        }

        /// <summary>
        /// 展示对象属性
        /// </summary>
        internal void ShowGeometryProperty(bool isShow)
        {
            // Sets the dock's visibility first. If the right-side editor holds unsaved changes,
            // the left control is asked through SendPropertyControlDataChangingEvent whether the
            // switch may go ahead. When it is not cancelled, the panel is refilled from the active
            // form's first selected layer, or cleared when nothing is selected.
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                // The property dock bar is looked up by the PropertyControl type in the main
                // form's DockBarManager. Every handler below uses this same lookup to reach the
                // shared panel.
                IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];

                dockBar.Visible = isShow;
                // Stays false unless the current editor reports IsModifyed and the change
                // notification returns true. In that case the refill is skipped and the edited
                // values stay in the panel.
                bool isCancel = false;
                if (dockBar != null && dockBar.Control != null)
                {
                    GeometryPropertyControlBase rightControl = (dockBar.Control as PropertyControl).RightControl as GeometryPropertyControlBase;
                    if (rightControl != null)
                    {
                        if (rightControl.IsModifyed)
                        {
                            isCancel = SuperMap.Desktop.UI.CommonToolkit.SendPropertyControlDataChangingEvent((dockBar.Control as PropertyControl).LeftControl);
                        }
                    }
                }
                if (!isCancel)
                {
                    // Reads Application.ActiveForm rather than m_formMap, so the layer comes from
                    // whichever map form is active at the time of the call.
                    Layer[] layers = CommonToolkit.LayerWrap.FindSelectedLayer(Application.ActiveForm as IFormMap);

                    // Only layers[0] is shown. If two layers have selections, the second one's
                    // objects do not reach the panel.
                    if (layers != null && layers.Length > 0 && layers[0].Selection != null)
                    {
                        ShowGeometryProperty(layers[0].Selection.ToRecordset(), layers[0]);
                        // Records MapP_PropertyShow as successful only when a selection was
                        // actually loaded. The clear path records nothing.
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapP_PropertyShow);
                    }
                    else
                    {
                        // Reached when there is no selected layer or its Selection is null. The
                        // marker is removed and both sides of the panel are detached.
                        this.ClearPropertyControls();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure, including a missing dock bar, is reported to Output under the same
                // function id instead of propagating to the caller.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.MapP_PropertyShow);
            }
        }

        /// <summary>
        /// 展示对象属性
        /// </summary>
        internal void ShowGeometryProperty(Layer layer, bool isShow)
        {
            // Same as the overload above, but it shows the given layer without checking for
            // unsaved editor changes. Errors are swallowed silently. The handlers call it when
            // they already know which layer to show.
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];

                dockBar.Visible = isShow;
                if (layer != null && layer.Selection != null)
                {
                    // ToRecordset is called anew on each show, so the tree always receives a
                    // recordset that reflects the layer's selection at this moment.
                    ShowGeometryProperty(layer.Selection.ToRecordset(), layer);
                }
                else
                {
                    this.ClearPropertyControls();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据记录集显示对象属性
        /// </summary>
        /// <param name="recordset"></param>
        internal void ShowGeometryProperty(Recordset recordset, Layer layer)
        {
            // Reuses the existing tree when the left side is already a
            // GeometryPropertyTreeControl, refreshing only its Map. Otherwise it creates a tree,
            // which comes with its node-change handler attached, and installs it. When there is no
            // panel, nothing is done.
            try
            {
                PropertyControl propertyControl = this.GetPropertyControl();

                GeometryPropertyTreeControl treeControl = null;

                if (propertyControl != null)
                {
                    if (propertyControl.LeftControl is GeometryPropertyTreeControl)
                    {
                        treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;
                        treeControl.Map = m_formMap.MapControl.Map;
                    }
                    else
                    {
                        treeControl = this.CreateGeometryPropertyTreeControl();
                        propertyControl.LeftControl = treeControl;
                    }

                    // Layer and ParentPropertyControl are assigned before Data. This way both are
                    // already in place when the tree receives the recordset.
                    treeControl.Layer = layer;
                    treeControl.ParentPropertyControl = propertyControl;
                    treeControl.Data = recordset;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清理属性控件
        /// </summary>
        private void ClearPropertyControls()
        {
            // Removes the vertex marker and redraws the map so that the marker disappears. It then
            // detaches the left tree and the right editor, leaving the panel empty.
            try
            {
                if (m_formMap != null && m_formMap.MapControl != null)
                {
                    this.ClearOldCurrentPoint();

                    m_formMap.MapControl.Map.Refresh();
                }

                // No null check here. If the panel does not exist, the access below throws, and
                // the catch writes the stack trace to Output.
                PropertyControl propertyControl = this.GetPropertyControl();
                if (propertyControl.LeftControl != null)
                {
                    propertyControl.LeftControl = null;
                }
                if (propertyControl.RightControl != null)
                {
                    propertyControl.RightControl = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 创造属性树状控件
        /// </summary>
        /// <returns></returns>
        private GeometryPropertyTreeControl CreateGeometryPropertyTreeControl()
        {
            // Returns a tree bound to this form's map, with SeletedNodeChanged routed to
            // control_SeletedNodeChanged. If a step throws, the result may be null or only partly
            // set up.
            GeometryPropertyTreeControl treeControl = null;
            try
            {
                treeControl = new GeometryPropertyTreeControl();
                treeControl.Map = m_formMap.MapControl.Map;
                treeControl.SeletedNodeChanged += new EventHandler(control_SeletedNodeChanged);
            }
            catch
            {
            }

            return treeControl;
        }

        /// <summary>
        /// 获取当前右侧属性控件
        /// </summary>
        /// <returns></returns>
        private GeometryPropertyControlBase GetCurrentPropertyControl()
        {
            // Returns null when there is no panel or when its right side is not a
            // GeometryPropertyControlBase, for example while the right side is empty.
            GeometryPropertyControlBase propertyControl = null;
            try
            {
                PropertyControl control = this.GetPropertyControl();
                propertyControl = control.RightControl as GeometryPropertyControlBase;
            }
            catch
            {
            }

            return propertyControl;
        }

        /// <summary>
        /// 获取当前需要显示的属性控件类型
        /// </summary>
        /// <returns></returns>
        private Type GetPropertyControlType(GeometryPropertyTreeNode node, Recordset recordset)
        {
            // Maps a tree node to the editor type it needs. It returns null for node kinds outside
            // the switch and for geometry types in neither list; UpdatePropertyControl turns null
            // into an empty right side.
            Type type = null;
            try
            {
                switch (node.NodeType)
                {
                    case PropertyTreeNodeType.Tabular:

                        type = typeof(GeometryPropertyTabularControl);
                        break;

                    case PropertyTreeNodeType.SpacialInfo:
                        type = typeof(GeometryPropertySpacialInfoControl);
                        break;
                    //判断三维几何对象
                    case PropertyTreeNodeType.GeometryModel2D:
                        type = typeof(GeometryPropertyGeoModel2DControl);
                        break;
                    // For a geometry node, the recordset is positioned before the type is read. It
                    // seeks the SmID stored in NodeData, or goes to the first record when NodeData
                    // is null, as for a root node. This moves the shared recordset's cursor as a
                    // side effect.
                    case PropertyTreeNodeType.Geometry:

                        int currentIndex;
                        if (node.NodeData != null)
                        {
                            currentIndex = (int)node.NodeData;
                            recordset.SeekID(currentIndex);
                        }
                        else
                        {
                            recordset.MoveFirst();
                        }

                        Geometry tempGeometry = recordset.GetGeometry();

                        if (tempGeometry != null)
                        {
                            // Parametric shapes such as circles, arcs, curves and pies are edited
                            // through their defining parameters, so they get the "other vertex"
                            // editor instead of the plain vertex list.
                            if (tempGeometry.Type == GeometryType.GeoCircle ||
                                tempGeometry.Type == GeometryType.GeoEllipse ||
                                tempGeometry.Type == GeometryType.GeoRectangle ||
                                tempGeometry.Type == GeometryType.GeoRoundRectangle ||
                                tempGeometry.Type == GeometryType.GeoArc ||
                                tempGeometry.Type == GeometryType.GeoEllipticArc ||
                                tempGeometry.Type == GeometryType.GeoCardinal ||
                                tempGeometry.Type == GeometryType.GeoCurve ||
                                tempGeometry.Type == GeometryType.GeoBSpline ||
                                tempGeometry.Type == GeometryType.GeoPie)
                            {
                                type = typeof(GeometryPropertyOtherVertexInfoControl);
                            }
                            else if ((int)tempGeometry.Type == (int)GeometryType.GeoCompound)
                            {
                                // Compound geometries are compared as int values and get their own
                                // vertex editor.
                                type = typeof(GeoCompoundPropertyVertexControl);
                            }
                            else if (tempGeometry.Type == GeometryType.GeoLine ||
                                tempGeometry.Type == GeometryType.GeoPoint ||
                                tempGeometry.Type == GeometryType.GeoPoint3D ||
                                tempGeometry.Type == GeometryType.GeoLineM ||
                                tempGeometry.Type == GeometryType.GeoRegion ||
                                tempGeometry.Type == GeometryType.GeoText ||
                                tempGeometry.Type == GeometryType.GeoLine3D ||
                                tempGeometry.Type == GeometryType.GeoRegion3D)
                            {
                                // Points, lines, regions and text, in both 2D and 3D, use the
                                // plain vertex editor. For example, a GeoRegion3D record gets
                                // GeometryPropertyVertexInfoControl, and a type in neither list
                                // leaves the type null.
                                type = typeof(GeometryPropertyVertexInfoControl);
                            }
                        }

                        // The geometry was fetched only to read its type, so it is disposed here
                        // instead of being handed on.
                        if (tempGeometry != null)
                        {
                            tempGeometry.Dispose();
                        }

                        break;

                    case PropertyTreeNodeType.Text:
                        type = typeof(GeometryPropertyTextControl);
                        break;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return type;
        }

        /// <summary>
        /// Rebuilds the right side for the tree's selected node. It chooses the editor type, reuses
        /// or replaces the current editor, sets whether editing is allowed, repositions the
        /// recordset and loads the record in the form that editor expects.
        /// </summary>
        private void UpdatePropertyControl(GeometryPropertyTreeControl treeControl,PropertyTreeNodeType nodeType)
        {
            try
            {
                 // Holds the selected node's SmID when the node has one. An empty list means the
                 // whole selection is shown, and the first record is used.
                 List<int> nodeIndex = new List<int>();
                 if (treeControl.SelectedNode.NodeData != null)
                 {
                     nodeIndex.Add((int)treeControl.SelectedNode.NodeData);
                 }
                
                 PropertyControl propertyControl = this.GetPropertyControl();
                 GeometryPropertyControlBase oldControl = this.GetCurrentPropertyControl();
                
                GeometryPropertyControlBase control = null;

                // The type lookup may move the recordset cursor, so the record is positioned again
                // explicitly further down before any data is handed to the editor.
                Type controlType = this.GetPropertyControlType(treeControl.SelectedNode, treeControl.Data as Recordset);

                // Three outcomes. A null type empties the right side. A type different from the
                // current editor's creates a new editor. The same type reuses the current editor
                // along with its subscriptions; for example, moving from a GeoLine node to a
                // GeoRegion node keeps the same vertex editor.
                if (controlType == null)
                {
                    propertyControl.RightControl = null;
                }
                else if (oldControl == null || oldControl.GetType() != controlType)
                {
                    control = this.CreateGeometryPropertyControl(controlType);
                    propertyControl.RightControl = control;                    
                }
                else
                {
                    control = oldControl;
                }
                Recordset tabularRecordset = null;
                if (control != null)
                {
                    // With no active layers, IsEditable is left at whatever value the editor
                    // already had.
                    if (m_formMap.ActiveLayers.Length > 0)
                    {
                        // Editing is allowed only when the first active layer is not a LayerGroup,
                        // is not disposed, is editable, and its dataset is not read-only. Any one
                        // of these failing makes the editor read-only.
                        control.IsEditable = ((m_formMap.ActiveLayers[0] is LayerGroup) || m_formMap.ActiveLayers[0].IsDisposed || !(m_formMap.ActiveLayers[0].IsEditable) || m_formMap.ActiveLayers[0].Dataset.IsReadOnly) ? false : true;
                    }
                    tabularRecordset = treeControl.Data as Recordset;
                    // Positions the recordset on the selected record: the first record for a node
                    // without an SmID, otherwise a SeekID on it.
                    if (nodeIndex == null || nodeIndex.Count == 0)
                    {
                        tabularRecordset.MoveFirst();
                    }
                    else
                    {
                        tabularRecordset.SeekID(nodeIndex[0]);
                    }
                }

                if (control != null)
                {
                    // The tabular editor gets both hide flags from GlobalParameters before its
                    // Recordset is set, so the user's last choice applies to the record being
                    // loaded.
                    if (control is GeometryPropertyTabularControl)
                    {
                        (control as GeometryPropertyTabularControl).IsHideDetails = !GlobalParameters.ShowDetails;
                        (control as GeometryPropertyTabularControl).IsHideSysFields = !GlobalParameters.ShowSysFields;

                        (control as GeometryPropertyTabularControl).Recordset = tabularRecordset;
                    }
                    else if (control is GeometryPropertyTextControl)
                    {
                        (control as GeometryPropertyTextControl).Recordset = tabularRecordset;
                        (control as GeometryPropertyTextControl).MapObject = treeControl.Map;
                    }
                    else
                    {
                        // Editors other than the tabular and text ones work on a single geometry
                        // of the current record. Each editor built here has AutoDisposeGeometry
                        // set to true.
                        control.Geometry = tabularRecordset.GetGeometry();
                    }

                    // The spatial-info editor also needs the dataset's projection, taken from the
                    // same recordset.
                    if (control is GeometryPropertySpacialInfoControl)
                    {
                        (control as GeometryPropertySpacialInfoControl).PrjcoordSys = tabularRecordset.Dataset.PrjCoordSys;
                    }
                   
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the user picks another node in the tree. The old vertex marker is removed
        /// first, so a marker for a vertex of the previous object does not stay on the map.
        /// </summary>
        private void control_SeletedNodeChanged(object sender, EventArgs e)
        {
            try
            {
                this.ClearOldCurrentPoint();

                GeometryPropertyTreeControl treeControl = sender as GeometryPropertyTreeControl;

                this.UpdatePropertyControl(treeControl, treeControl.SelectedNode.NodeType);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the editor through its public parameterless constructor, so every type returned
        /// by GetPropertyControlType must have one. It then wires the editor's events according to
        /// its concrete type. On failure, the error message goes to Output and the result may be
        /// null.
        /// </summary>
        private GeometryPropertyControlBase CreateGeometryPropertyControl(Type type)
        {
            GeometryPropertyControlBase control = null;
            try
            {
                ConstructorInfo info = type.GetConstructor(new Type[] { });

                control = info.Invoke(null) as GeometryPropertyControlBase;
                // The editor is made responsible for disposing the geometries it receives, such as
                // the one passed in by UpdatePropertyControl.
                control.AutoDisposeGeometry = true;

                if (control != null)
                {
                    // Every editor reports edits to result_GeometryPropertyChanged, which writes
                    // them back to the recordset.
                    control.GeometryPropertyChanged += new GeometryPropertyControlBase.GeometryPropertyChangedEventHandler(result_GeometryPropertyChanged);

                    // Only the vertex editor reports a current vertex, which drives the marker.
                    // Only the tabular editor reports toggles of its hide options, which are saved
                    // as global settings.
                    if (control is GeometryPropertyVertexInfoControl)
                    {
                        (control as GeometryPropertyVertexInfoControl).CurrentNodeChenged += 
                            new GeometryPropertyVertexInfoControl.CurrentNodeChangedEventHandler(_GeometryPropertyManager_CurrentNodeChenged);
                    }
                    else if (control is GeometryPropertyTabularControl)
                    {
                        (control as GeometryPropertyTabularControl).IsHideSysFieldsChanged += 
                            new GeometryPropertyTabularControl.HideSysFieldsEventHandler(_GeometryPropertyManager_IsHideSysFieldsChanged);
                        (control as GeometryPropertyTabularControl).IsHideDetailsChanged += 
                            new GeometryPropertyTabularControl.HideDetailsEventHandler(_GeometryPropertyManager_IsHideDetailsChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
            return control;
        }

        /// <summary>
        /// Saves the tabular editor's "hide details" toggle as the global show setting, inverted:
        /// IsHide true stores ShowDetails false. UpdatePropertyControl reads the setting back for
        /// the next tabular editor.
        /// </summary>
        void _GeometryPropertyManager_IsHideDetailsChanged(object sender, GeometryPropertyTabularControl.IsHideFieldsArgs e)
        {
            try
            {
                GlobalParameters.ShowDetails = !e.IsHide;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same pattern for system fields: IsHide true stores ShowSysFields false, and the next
        /// tabular editor starts with system fields hidden.
        /// </summary>
        void _GeometryPropertyManager_IsHideSysFieldsChanged(object sender, GeometryPropertyTabularControl.IsHideFieldsArgs e)
        {
            try
            {
                GlobalParameters.ShowSysFields = !e.IsHide;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes every tracking-layer item tagged "currentPoint". The loop runs once for each
        /// item on the layer and removes the first match on each pass. For example, with three
        /// items of which one is the marker, the first pass removes the marker and the later passes
        /// find -1.
        /// </summary>
        private void ClearOldCurrentPoint()
        {
            try
            {
                TrackingLayer trackingLayer = null;
                if (m_formMap != null && m_formMap.MapControl != null && m_formMap.MapControl.Map != null)
                {
                    trackingLayer = this.m_formMap.MapControl.Map.TrackingLayer;
                    
                    for (int i = trackingLayer.Count - 1; i >= 0; i--)
                    {
                        int index = trackingLayer.IndexOf("currentPoint");
                        if (index != -1)
                        {
                            trackingLayer.Remove(index);
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies an edit made in a right-side editor. When the event carries a message, the
        /// message is logged and nothing is written. Otherwise the recordset is moved to the tree's
        /// selected record and the geometry is stored. The map is then redrawn and, for an editable
        /// layer, selection listeners are notified while this class's own refill is held back.
        /// </summary>
        private void result_GeometryPropertyChanged(object sender, GeometryPropertyEventArgs e)
        {
            try
            {
                PropertyControl propertyControl = this.GetPropertyControl();
                GeometryPropertyTreeControl treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;

                TrackingLayer trackingLayer = this.m_formMap.MapControl.Map.TrackingLayer;
                double tolerance = (this.m_formMap.MapControl.Map.ViewBounds.Width * 10) / this.m_formMap.MapControl.Size.Width;
                
                this.ClearOldCurrentPoint();

                if (e.Geometry != null)
                {
                    if (!string.IsNullOrEmpty(e.Message))
                    {
                        Application.ActiveApplication.Output.Output(e.Message, InfoType.Exception);
                    }
                    else
                    {
                        // Uses the same positioning rule as the tree: the selected node's SmID, or
                        // the first record when the node has none.
                        Recordset recordset = treeControl.Data as Recordset;

                        if (treeControl.SelectedNode.NodeData != null)
                        {
                            int value = (int)treeControl.SelectedNode.NodeData;
                            recordset.SeekID(value);
                        }
                        else
                        {
                            recordset.MoveFirst();
                        }

                        // Edit, SetGeometry and Update must run in this order. The geometry is
                        // committed to the dataset only at Update.
                        recordset.Edit();

                        recordset.SetGeometry(e.Geometry);

                        recordset.Update();
                    }
                }

                // Redraws so the map shows the stored geometry and drops the marker removed above.
                this.m_formMap.MapControl.Map.Refresh();

                if (treeControl.Layer.IsEditable)
                {
                    // 屏蔽属性窗口的同步，因为这里的操作是属性窗口的更新导致的
                    m_isReFillPropertyWindow = false;
                    // The flag is put back after the try/catch, so the panel refill is re-enabled
                    // even when raising the event throws.
                    this.m_formMap.MapControl.OnGeometrySelectChanged(new GeometrySelectChangedEventArgs(1));
                }
            }
            catch
            {
            }

            // 操作已经完成，可以继续属性窗口更新了。
            m_isReFillPropertyWindow = true;
        }

        /// <summary>
        /// Draws a cross at the vertex the vertex editor has marked as current, after removing any
        /// earlier cross. When the event has no current node, only the old cross is removed and the
        /// map is redrawn.
        /// </summary>
        private void _GeometryPropertyManager_CurrentNodeChenged(object sender, GeometryPropertyVertexInfoControl.CurrentNodeChangedEventArgs e)
        {
            try
            {
                PropertyControl propertyControl = this.GetPropertyControl();
                GeometryPropertyTreeControl treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;

                

                TrackingLayer trackingLayer = this.m_formMap.MapControl.Map.TrackingLayer;
                // Converts 10 screen pixels into map units: view width in map units times 10,
                // divided by control width in pixels. For example, a view 1000 units wide on a
                // 500-pixel control gives 20, so each arm of the cross reaches 20 units from the
                // vertex.
                double tolerance = (this.m_formMap.MapControl.Map.ViewBounds.Width * 10) / this.m_formMap.MapControl.Size.Width;

                this.ClearOldCurrentPoint();

                if (e.CurrentNode != null)
                {
                    if (e.CurrentNode is GeoPoint)
                    {
                        GeoPoint point = e.CurrentNode as GeoPoint;

                        Point2Ds vertexVertical = new Point2Ds();
                        vertexVertical.Add(new Point2D(point.X, point.Y - tolerance));
                        vertexVertical.Add(new Point2D(point.X, point.Y + tolerance));

                        Point2Ds vertexHorizontal = new Point2Ds();
                        vertexHorizontal.Add(new Point2D(point.X - tolerance, point.Y));
                        vertexHorizontal.Add(new Point2D(point.X + tolerance, point.Y));

                        // One line with two parts, a vertical and a horizontal segment through the
                        // vertex. The "currentPoint" tag is what ClearOldCurrentPoint looks for
                        // when removing it.
                        GeoLine geoLine = new GeoLine();
                        geoLine.AddPart(vertexVertical);
                        geoLine.AddPart(vertexHorizontal);

                        trackingLayer.Add(geoLine, "currentPoint");

                        if (geoLine != null)
                        {
                            geoLine.Dispose();
                        }
                    }
                    else if (e.CurrentNode is GeoPoint3D)
                    {
                        // The 3D case builds the same cross at the vertex's Z value, with the same
                        // tolerance applied to X and Y.
                        GeoPoint3D point = e.CurrentNode as GeoPoint3D;

                        Point3Ds vertexVertical = new Point3Ds();
                        vertexVertical.Add(new Point3D(point.X, point.Y - tolerance, point.Z));
                        vertexVertical.Add(new Point3D(point.X, point.Y + tolerance, point.Z));

                        Point3Ds vertexHorizontal = new Point3Ds();
                        vertexHorizontal.Add(new Point3D(point.X - tolerance, point.Y, point.Z));
                        vertexHorizontal.Add(new Point3D(point.X + tolerance, point.Y, point.Z));

                        GeoLine3D geoLine = new GeoLine3D();
                        geoLine.AddPart(vertexVertical);
                        geoLine.AddPart(vertexHorizontal);

                        trackingLayer.Add(geoLine, "currentPoint");

                        if (geoLine != null)
                        {
                            geoLine.Dispose();
                        }
                    }
                }

                this.m_formMap.MapControl.Map.Refresh();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns null when the dock bar is missing, when its control is not a PropertyControl, or
        /// when the lookup throws.
        /// </summary>
        private PropertyControl GetPropertyControl()
        {
            PropertyControl propertyControl = null;
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];
                if (dockBar != null)
                {
                    propertyControl = dockBar.Control as PropertyControl;
                }
            }
            catch
            {
            }

            return propertyControl;
        }

        #region 事件

        /// <summary>
        /// For each map, layer and form event, builds a weak wrapper around the handler. Its
        /// RemoveDelegateCode detaches the wrapper from the same source, and the wrapper is then
        /// subscribed. Undo and redo both go to MapControl_EditHistoryChanged. Events on the
        /// plugin's event manager and on CommonToolkit use plain delegates.
        /// </summary>
        private void RegisterEvents()
        {
            DoubleClickDelegate = new EventHandler(MapControl_DoubleClick);
            WeakDoubleClickDelegate = new WeakEventHandler(DoubleClickDelegate);
            WeakDoubleClickDelegate.RemoveDelegateCode = ((EventHandler weakEventHandler) =>
            {
                m_formMap.MapControl.DoubleClick -= weakEventHandler;
            });
            m_formMap.MapControl.DoubleClick += WeakDoubleClickDelegate;

            GeometryEventDelegate = new GeometryEventHandler(MapControl_GeometryAdded);
            WeakGeometryEventDelegate = new WeakGeometryEventHandler(GeometryEventDelegate);
            WeakGeometryEventDelegate.RemoveDelegateCode = ((GeometryEventHandler weakEventHandler) =>
            {
                m_formMap.MapControl.GeometryAdded -= weakEventHandler;
            });
            m_formMap.MapControl.GeometryAdded += WeakGeometryEventDelegate;
            // Deleted and Modified share the wrapper built for GeometryAdded, so any of the three
            // events runs MapControl_GeometryAdded.
            m_formMap.MapControl.GeometryDeleted += WeakGeometryEventDelegate;
            m_formMap.MapControl.GeometryModified += WeakGeometryEventDelegate;

            UndoneDelegate = new UndoneEventHandler(MapControl_EditHistoryChanged);
            WeakUndoneDelegate = new WeakUndoneEventHandler(UndoneDelegate);
            WeakUndoneDelegate.RemoveDelegateCode = ((UndoneEventHandler weakEventHandler) =>
            {
                m_formMap.MapControl.Undone -= weakEventHandler;
            });
            m_formMap.MapControl.Undone += WeakUndoneDelegate;

            RedoneDelegate = new RedoneEventHandler(MapControl_EditHistoryChanged);
            WeakRedoneDelegate = new WeakRedoneEventHandler(RedoneDelegate);
            WeakRedoneDelegate.RemoveDelegateCode = ((RedoneEventHandler weakEventHandler) =>
            {
                m_formMap.MapControl.Redone -= weakEventHandler;
            });
            m_formMap.MapControl.Redone += WeakRedoneDelegate;

            GeometrySelectChangedDelegate = new GeometrySelectChangedEventHandler(MapControl_GeometrySelectChanged);
            WeakGeometrySelectChangedDelegate = new WeakGeometrySelectChangedEventHandler(GeometrySelectChangedDelegate);
            WeakGeometrySelectChangedDelegate.RemoveDelegateCode = ((GeometrySelectChangedEventHandler weakEventHandler) =>
            {
                m_formMap.MapControl.GeometrySelectChanged -= weakEventHandler;
            });
            m_formMap.MapControl.GeometrySelectChanged += WeakGeometrySelectChangedDelegate;

            MouseDelegate = new MouseEventHandler(MapControl_MouseUp);
            WeakMouseDelegate = new WeakMouseEventHandler(MouseDelegate);
            WeakMouseDelegate.RemoveDelegateCode = ((MouseEventHandler weakEventHandler) =>
            {
                m_formMap.MapControl.MouseUp -= weakEventHandler;
            });
            m_formMap.MapControl.MouseUp += WeakMouseDelegate;

            // Disposed is subscribed with a plain delegate and no weak wrapper.
            m_formMap.MapControl.Disposed += new EventHandler(MapControl_Disposed);

            LayerRemovedDelegate = new LayerRemovedEventHandler(Layers_LayerRemoved);
            WeakLayerRemovedDelegate = new WeakLayerRemovedEventHandler(LayerRemovedDelegate);
            WeakLayerRemovedDelegate.RemoveDelegateCode = ((LayerRemovedEventHandler weakEventHandler) =>
            {
                m_formMap.MapControl.Map.Layers.LayerRemoved -= weakEventHandler;
            });
            m_formMap.MapControl.Map.Layers.LayerRemoved += WeakLayerRemovedDelegate;

            LayerEditableChangedDelegate = new LayerEditableChangedEventHandler(Layers_LayerEditableChanged);
            WeakLayerEditableChangedDelegate = new WeakLayerEditableChangedEventHandler(LayerEditableChangedDelegate);
            WeakLayerEditableChangedDelegate.RemoveDelegateCode = ((LayerEditableChangedEventHandler weakEventHandler) =>
            {
                m_formMap.MapControl.Map.Layers.LayerEditableChanged -= weakEventHandler;
            });
            m_formMap.MapControl.Map.Layers.LayerEditableChanged += WeakLayerEditableChangedDelegate;

            ActiveDelegate = new EventHandler(FormMap_Activated);
            WeakActiveDelegate = new WeakEventHandler(ActiveDelegate);
            WeakActiveDelegate.RemoveDelegateCode = ((EventHandler weakEventHandler) =>
            {
                this.m_formMap.Activated -= weakEventHandler;
            });
            this.m_formMap.Activated += WeakActiveDelegate;

            DeactivateDelegate = new EventHandler(FormMap_Deactivate);
            WeakDeactivateDelegate = new WeakEventHandler(DeactivateDelegate);
            WeakDeactivateDelegate.RemoveDelegateCode = ((EventHandler weakEventHandler) =>
            {
                this.m_formMap.Deactivate -= weakEventHandler;
            });
            this.m_formMap.Deactivate += WeakDeactivateDelegate;

            ClosedDelegate = new FormClosedEventHandler(m_formMap_FormClosed);
            WeakClosedDelegate = new WeakFormClosedEventHandler(ClosedDelegate);
            WeakClosedDelegate.RemoveDelegateCode = ((FormClosedEventHandler weakEventHandler) =>
            {
                this.m_formMap.FormClosed -= weakEventHandler;
            });
            this.m_formMap.FormClosed += WeakClosedDelegate;

            // Dataset, datasource and workspace events come from the plugin-wide event manager.
            // They reach this manager whichever map form is active, which is why the handlers
            // compare m_formMap with the active form.
            _PluginMapView.PluginMapView.EventManager.DatasetDeleting += new _EventManager.DatasetDeletingEventHandler(EventManager_DatasetDeleting);
            _PluginMapView.PluginMapView.EventManager.DatasetDeleted += new _EventManager.DatasetDeletedEventHandler(EventManager_DatasetDeleted);
            _PluginMapView.PluginMapView.EventManager.DatasetsDeletedAll += new _EventManager.DatasetsDeletedAllEventHandler(EventManager_DatasetsDeletedAll);
            _PluginMapView.PluginMapView.EventManager.DatasourceAliasModifying += new _EventManager.DatasourceAliasModifyingEventHandler(EventManager_DatasourceAliasModifying);
            _PluginMapView.PluginMapView.EventManager.DatasourceAliasModified += new _EventManager.DatasourceAliasModifiedEventHandler(EventManager_DatasourceAliasModified);
            _PluginMapView.PluginMapView.EventManager.DatasourceClosing += new _EventManager.DatasourceClosingEventHandler(EventManager_DatasourceClosing);
            _PluginMapView.PluginMapView.EventManager.WorkspaceClosing += new _EventManager.WorkspaceClosingEventHandler(EventManager_WorkspaceClosing);

            // LeftControlChanged is subscribed only if the panel already exists when this manager
            // is constructed.
            PropertyControl propertyControl = this.GetPropertyControl();
            if (propertyControl != null)
            {
                LeftControlChangedDelegate = new EventHandler(propertyControl_LeftControlChanged);
                WeakLeftControlChangedDelegate = new WeakEventHandler(LeftControlChangedDelegate);
                WeakLeftControlChangedDelegate.RemoveDelegateCode = ((EventHandler weakEventHandler) =>
                {
                    propertyControl.LeftControlChanged -= weakEventHandler;
                });
                propertyControl.LeftControlChanged += WeakLeftControlChangedDelegate;               
            }

            // A static event on CommonToolkit, raised when a dock bar is about to close.
            SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEvent += new SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
        }

        /// <summary>
        /// Treats closing the form like deactivating it, so the tree lets go of this form's map.
        /// </summary>
        void m_formMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.FormMap_Deactivate(null, null);
        }        

        /// <summary>
        /// Removes the subscriptions made by RegisterEvents. The weak wrappers are removed by the
        /// stored instances. Plain delegates are removed by building new ones over the same method,
        /// which C# delegate equality matches by target and method. Errors are written to Output.
        /// </summary>
        internal void UnRegisterEvents()
        {
            try
            {
                this.m_formMap.MapControl.DoubleClick -= WeakDoubleClickDelegate;
                this.m_formMap.MapControl.GeometryAdded -= WeakGeometryEventDelegate;
                this.m_formMap.MapControl.GeometryDeleted -= WeakGeometryEventDelegate;
                this.m_formMap.MapControl.GeometryModified -= WeakGeometryEventDelegate;
                this.m_formMap.MapControl.Undone -= WeakUndoneDelegate;
                this.m_formMap.MapControl.Redone -= WeakRedoneDelegate;
                this.m_formMap.MapControl.GeometrySelectChanged -= WeakGeometrySelectChangedDelegate;
                this.m_formMap.MapControl.MouseUp -= WeakMouseDelegate;
                this.m_formMap.MapControl.Map.Layers.LayerRemoved -= WeakLayerRemovedDelegate;
                this.m_formMap.MapControl.Map.Layers.LayerEditableChanged -= WeakLayerEditableChangedDelegate;
                this.m_formMap.Activated -= WeakActiveDelegate;
                this.m_formMap.Deactivate -= WeakDeactivateDelegate;
                _PluginMapView.PluginMapView.EventManager.DatasetDeleting -= new _EventManager.DatasetDeletingEventHandler(EventManager_DatasetDeleting);
                _PluginMapView.PluginMapView.EventManager.DatasetDeleted -= new _EventManager.DatasetDeletedEventHandler(EventManager_DatasetDeleted);
                _PluginMapView.PluginMapView.EventManager.DatasetsDeletedAll -= new _EventManager.DatasetsDeletedAllEventHandler(EventManager_DatasetsDeletedAll);
                _PluginMapView.PluginMapView.EventManager.DatasourceAliasModifying -= new _EventManager.DatasourceAliasModifyingEventHandler(EventManager_DatasourceAliasModifying);
                _PluginMapView.PluginMapView.EventManager.DatasourceAliasModified -= new _EventManager.DatasourceAliasModifiedEventHandler(EventManager_DatasourceAliasModified);
                _PluginMapView.PluginMapView.EventManager.DatasourceClosing -= new _EventManager.DatasourceClosingEventHandler(EventManager_DatasourceClosing);
                _PluginMapView.PluginMapView.EventManager.WorkspaceClosing -= new _EventManager.WorkspaceClosingEventHandler(EventManager_WorkspaceClosing);
                m_formMap.MapControl.Map.Layers.LayerEditableChanged -= new LayerEditableChangedEventHandler(Layers_LayerEditableChanged);

                PropertyControl propertyControl = this.GetPropertyControl();
                if (propertyControl != null)
                {
                    propertyControl.LeftControlChanged -= new EventHandler(propertyControl_LeftControlChanged);
                }
                SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEvent -= new SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEventHandler(_Toolkit_DockControlBarClosingEvent);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Detaches the tree from this form's map. It empties the panel only when no form is active
        /// any more, and it stops reacting to node changes while the panel is visible.
        /// FormMap_Activated adds a node handler again.
        /// </summary>
        private void FormMap_Deactivate(object sender, EventArgs e)
        {
            try
            {
                PropertyControl propertyControl = this.GetPropertyControl();

                if (propertyControl != null)
                {
                    GeometryPropertyTreeControl treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;
                    if (treeControl != null)
                    {
                        treeControl.Map = null;

                        // When another form becomes active, the panel is left as it is so that the
                        // next form can fill it.
                        if (Application.ActiveApplication.MainForm.FormManager.ActiveForm == null)
                        {
                            this.ClearPropertyControls();
                        }
                        if (propertyControl.Visible)
                        {
                            treeControl.SeletedNodeChanged -= new EventHandler(control_SeletedNodeChanged);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs only while the dock is visible and its left side is empty or holds one of the tree
        /// controls. It reattaches node-change handling to an existing 2D tree through a weak
        /// wrapper, then refills the panel from the active selection.
        /// </summary>
        private void FormMap_Activated(object sender, EventArgs e)
        {
            try
            {
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                if (dockbar != null)
                {
                    PropertyControl propertyControl = dockbar.Control as PropertyControl;
                    if (dockbar.Visible)
                    {
                        if (propertyControl.LeftControl == null ||
                            propertyControl.LeftControl is GeometryPropertyTreeControl ||
                            propertyControl.LeftControl is GeometryPropertyTreeMapLayoutControl ||
                            propertyControl.LeftControl is Geometry3DPropertyTreeControl)
                        {
                            {
                                var treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;
                                if (treeControl != null)
                                {
                                    SeletedNodeChangedDelegate = new EventHandler(control_SeletedNodeChanged);
                                    WeakSeletedNodeChangedDelegate = new WeakEventHandler(SeletedNodeChangedDelegate);
                                    WeakSeletedNodeChangedDelegate.RemoveDelegateCode = ((EventHandler weakEventHandler) =>
                                    {
                                        treeControl.SeletedNodeChanged -= weakEventHandler;
                                    });
                                    treeControl.SeletedNodeChanged += WeakSeletedNodeChangedDelegate;
                                }
                            }
                            this.ShowGeometryProperty(true);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void MapControl_Disposed(object sender, EventArgs e)
        {
        }

        void EventManager_DatasetDeleted(object sender, DatasetDeletedEventArgs e)
        {
        }

        /// <summary>
        /// Closing the workspace empties the panel and removes the marker, whichever form is
        /// active.
        /// </summary>
        void EventManager_WorkspaceClosing(object sender, WorkspaceClosingEventArgs e)
        {
            try
            {
                this.ClearPropertyControls();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts only when this form is active and the tree shows a recordset. It looks for a
        /// selected layer of this form on the closing datasource. If there is none, the panel is
        /// cleared. If a different layer is found, it is shown when the dock is visible and the
        /// panel is cleared when the dock is hidden. If it is the same layer, nothing changes.
        /// </summary>
        private void OnDatasourceClosing(Datasource datasource)
        {
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                IDockBar dockbar = mainForm.DockBarManager[typeof(PropertyControl)];
                if (dockbar != null && dockbar.Control != null)
                {
                    PropertyControl propertyControl = dockbar.Control as PropertyControl;
                    if (propertyControl.LeftControl is GeometryPropertyTreeControl && this.m_formMap == (Application.ActiveForm as FormMap))
                    {
                        GeometryPropertyTreeControl treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;
                        if (treeControl.Data is Recordset)
                        {
                            Layer[] layers = CommonToolkit.LayerWrap.FindSelectedLayer(m_formMap, datasource);
                            if (layers == null || layers.Length == 0)
                            {
                                this.ClearPropertyControls();
                            }
                            else if (dockbar.Visible && treeControl.Layer != layers[0])
                            {
                                this.ShowGeometryProperty(layers[0], true);
                            }
                            else if (!dockbar.Visible && treeControl.Layer != layers[0])
                            {
                                this.ClearPropertyControls();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// When the layer shown in the tree changes editability, the editor gets the new flag, the
        /// marker is removed and the editor is rebuilt. UpdatePropertyControl then sets IsEditable
        /// again from the first active layer, when there is one.
        /// </summary>
        private void Layers_LayerEditableChanged(object sender, LayerEditableChangedEventArgs args)
        {
            try
            {
                GeometryPropertyTreeControl treeControl = null;

                PropertyControl propertyControl = this.GetPropertyControl();
                if (propertyControl != null && propertyControl.LeftControl is GeometryPropertyTreeControl)
                {
                    treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;
                    if (treeControl.Layer == args.Layer)
                    {
                        GeometryPropertyControlBase control = this.GetCurrentPropertyControl();
                        if (control != null)
                        {
                            control.IsEditable = args.IsEditable;

                            this.ClearOldCurrentPoint();

                            this.UpdatePropertyControl(treeControl, treeControl.SelectedNode.NodeType);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// When a dock bar actually closes and this form is active, the vertex marker is removed
        /// from this map.
        /// </summary>
        private void _Toolkit_DockControlBarClosingEvent(object sender, SuperMap.Desktop.UI.CommonToolkit.DockControlBarClosingEventArgs e)
        {
            if (!e.Cancel)
            {
                if (this.m_formMap == Application.ActiveForm)
                {
                    this.ClearOldCurrentPoint();
                }
            }
        }

        /// <summary>
        /// When the panel's left side is replaced and this form is active, the vertex marker is
        /// removed, since its tree and editor are gone.
        /// </summary>
        private void propertyControl_LeftControlChanged(object sender, EventArgs e)
        {
            if (this.m_formMap == Application.ActiveForm)
            {
                this.ClearOldCurrentPoint();
            }
        }

        /// <summary>
        /// Passes the closing datasource to OnDatasourceClosing.
        /// </summary>
        void EventManager_DatasourceClosing(object sender, DatasourceClosingEventArgs e)
        {
            try
            {
                this.OnDatasourceClosing(e.Datasource);
            }
            catch
            {
            }
        }

        void EventManager_DatasourceAliasModifying(object sender, DatasourceAliasModifyingEventArgs e)
        {
        }

        void EventManager_DatasourceAliasModified(object sender, DatasourceAliasModifiedEventArgs e)
        {
            try
            {
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                if (dockbar.Visible &&
                    this.m_formMap == (Application.ActiveForm as FormMap))
                {
                    PropertyControl proprtyControl = dockbar.Control as PropertyControl;
                    if (proprtyControl.RightControl is GeometryPropertyTabularControl)
                    {
                        GeometryPropertyTabularControl tabularControl = proprtyControl.RightControl as GeometryPropertyTabularControl;
                        
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Deleting every dataset of a datasource is handled exactly like closing that datasource.
        /// </summary>
        void EventManager_DatasetsDeletedAll(object sender, DatasetsDeletedAllEventArgs e)
        {
            try
            {
                this.OnDatasourceClosing(e.Datasource);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same decision as OnDatasourceClosing, but the selected layers are looked up for the
        /// single dataset about to be deleted, found by name in the datasource's Datasets.
        /// </summary>
        void EventManager_DatasetDeleting(object sender, DatasetDeletingEventArgs e)
        {
            try
            {
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                PropertyControl propertyControl = dockbar.Control as PropertyControl;
                if (propertyControl != null && propertyControl.LeftControl is GeometryPropertyTreeControl && this.m_formMap == (Application.ActiveForm as FormMap))
                {
                    GeometryPropertyTreeControl treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;
                    if (treeControl.Data is Recordset)
                    {
                        Layer[] layers = CommonToolkit.LayerWrap.FindSelectedLayer(m_formMap, e.Datasource.Datasets[e.DatasetName]);
                        if (layers == null || layers.Length == 0)
                        {
                            this.ClearPropertyControls();
                        }
                        else if (dockbar.Visible && treeControl.Layer != layers[0])
                        {
                            this.ShowGeometryProperty(layers[0], true);
                        }
                        else if (!dockbar.Visible && treeControl.Layer != layers[0])
                        {
                            this.ClearPropertyControls();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Acts when the dock is visible, the tree is shown and this form is active. If the removal
        /// disposed the tree's layer, the panel is refilled from whatever is still selected, or
        /// cleared when nothing is.
        /// </summary>
        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                FormMap activeForm = Application.ActiveForm as FormMap;

                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                PropertyControl propertyControl = dockbar.Control as PropertyControl;

                if (dockbar.Visible && propertyControl.LeftControl is GeometryPropertyTreeControl && this.m_formMap == activeForm)
                {
                    GeometryPropertyTreeControl treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;
                    if (treeControl.Layer.IsDisposed)
                    {
                        this.ShowGeometryProperty(true);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Refills the panel on a selection change, but only when the flag allows it, the dock is
        /// visible and the left side is the geometry tree.
        /// </summary>
        private void MapControl_GeometrySelectChanged(object sender, GeometrySelectChangedEventArgs e)
        {
            try
            {
                if (m_isReFillPropertyWindow)
                {
                    IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                    if (dockbar != null)
                    {
                        PropertyControl propertyControl = dockbar.Control as PropertyControl;
                        if (dockbar.Visible && propertyControl.LeftControl is GeometryPropertyTreeControl)
                        {
                            this.ShowGeometryProperty(true);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Moves the tree's recordset to the modified record and reloads the current editor from
        /// it. The tabular and text editors get the recordset, and the other editors get its
        /// geometry. This happens only when the edited layer is the one shown in the tree.
        /// </summary>
        private void MapControl_GeometryModified(object sender, GeometryEventArgs e)
        {
            try
            {
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                if (dockbar != null && dockbar.Control != null)
                {
                    PropertyControl propertyControl = dockbar.Control as PropertyControl;
                    if (propertyControl.Visible && propertyControl.LeftControl is GeometryPropertyTreeControl)
                    {
                        GeometryPropertyTreeControl treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;
                        if (e.Layer == treeControl.Layer)
                        {
                            Recordset recordset = treeControl.Data as Recordset;
                            recordset.SeekID(e.ID);
                            // 当前属性界面中已经显示的属性控件
                            GeometryPropertyControlBase control = propertyControl.RightControl as GeometryPropertyControlBase;

                            if (control is GeometryPropertyTabularControl)
                            {
                                (control as GeometryPropertyTabularControl).Recordset = recordset;
                            }
                            else if (control is GeometryPropertyTextControl)
                            {
                                (control as GeometryPropertyTextControl).Recordset = recordset;
                            }
                            else
                            {
                                control.Geometry = recordset.GetGeometry();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 当编辑历史发生变化的时候，刷新属性窗口中的内容（编辑历史包括 撤销，等）
        /// </summary>
        private void MapControl_EditHistoryChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isReFillPropertyWindow)
                {
                    IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                    if (dockbar != null && dockbar.Visible)
                    {
                        this.ShowGeometryProperty(true);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// When no layer of that name still has a selection and the event layer's selection is
        /// empty, it raises a selection change with 0 so listeners see that nothing is selected.
        /// </summary>
        private void MapControl_GeometryDeleted(object sender, GeometryEventArgs e)
        {
            Layer[] layers = CommonToolkit.LayerWrap.FindSelectedLayer(m_formMap, e.Layer.Name);
            if (layers.Length == 0 && e.Layer.Selection.Count == 0)
            {
                m_formMap.MapControl.OnGeometrySelectChanged(new GeometrySelectChangedEventArgs(0));
            }
        }

        /// <summary>
        /// After a click: if nothing is selected while the tree is shown, it announces an empty
        /// selection and clears the panel. If something is selected, a left click while the panel
        /// shows something other than the tree fills the panel.
        /// </summary>
        private void MapControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                if (dockbar != null && dockbar.Control != null)
                {
                    PropertyControl propertyControl = dockbar.Control as PropertyControl;

                    Layer[] layers = CommonToolkit.LayerWrap.FindSelectedLayer(m_formMap);
                    if (layers == null || layers.Length == 0)
                    {
                        if (dockbar.Visible && propertyControl.LeftControl is GeometryPropertyTreeControl)
                        {
                            m_formMap.MapControl.OnGeometrySelectChanged(new GeometrySelectChangedEventArgs(0));

                            this.ClearPropertyControls();
                        }
                    }
                    else if (e.Button == MouseButtons.Left && dockbar.Visible && !(propertyControl.LeftControl is GeometryPropertyTreeControl))
                    {
                        this.ShowGeometryProperty(true);
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Also runs for deletions and modifications (see RegisterEvents). The visible panel is
        /// refilled when its left side is empty or is the tree. The selection change is then raised
        /// with the flag cleared, so the refill is not repeated by
        /// MapControl_GeometrySelectChanged.
        /// </summary>
        private void MapControl_GeometryAdded(object sender, GeometryEventArgs e)
        {
            try
            {
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                if (dockbar.Visible)
                {
                    // 是图属性窗口
                    PropertyControl propertyControl = dockbar.Control as PropertyControl;
                    if (propertyControl.LeftControl == null ||
                        propertyControl.LeftControl is GeometryPropertyTreeControl)
                    {
                        this.ShowGeometryProperty(true);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            // 使用具有几何对象添加功能的控件将对象添加到地图时，会触发 GeometryAdded 和 GeometrySelectChanged 事件
            // 如果这里不处理，会导致 GeometrySelectChanged 间接触发属性窗口的刷新操作
            // 造成属性窗口会被清空的情况
            // 在这里屏蔽事件，再触发，使属性窗口刷新的时候，加上判断
            m_isReFillPropertyWindow = false;
            this.m_formMap.MapControl.OnGeometrySelectChanged(new GeometrySelectChangedEventArgs(1));
            m_isReFillPropertyWindow = true;
        }

        /// <summary>
        /// Double-clicking in one of the five select actions opens the property panel for the
        /// current selection when the panel is hidden. In any other action, the double click is
        /// ignored here.
        /// </summary>
        private void MapControl_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (m_formMap.MapControl.Action == SuperMap.UI.Action.Select ||
                    m_formMap.MapControl.Action == SuperMap.UI.Action.SelectByPolygon ||
                    m_formMap.MapControl.Action == SuperMap.UI.Action.SelectByRectangle ||
                    m_formMap.MapControl.Action == SuperMap.UI.Action.SelectByPolyline ||
                    m_formMap.MapControl.Action == SuperMap.UI.Action.SelectByCircle)
                {
                    IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                    if (dockbar != null)
                    {
                        if (dockbar.Control == null)
                        {
                            // The dock's control is built on first use, so a double click can open
                            // the panel before it has ever been shown.
                            dockbar.Build();
                        }
                        PropertyControl propertyControl = dockbar.Control as PropertyControl;

                        if (!dockbar.Visible && propertyControl != null)
                        {
                            Layer[] layers = CommonToolkit.LayerWrap.FindSelectedLayer(m_formMap);
                            if (layers != null && layers.Length > 0)
                            {
                                dockbar.Visible = true;
                                this.ShowGeometryProperty(layers[0], true);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 控制属性窗口同步刷新的方法（在移动地图，删除地图数据集等操作时被调用）

        /// <summary>
        /// 刷新属性窗口中数据，在刷新后会跳转到属性窗口显示。</summary>
        internal void UpdatePropertyData(Layer layer)
        {
            if (layer != null && layer.Selection != null && layer.Selection.Count > 0)
            {
                GeometryPropertyTreeControl treeControl = null;

                PropertyControl propertyControl = this.GetPropertyControl();

                if (propertyControl.LeftControl is GeometryPropertyTreeControl)
                {
                    treeControl = propertyControl.LeftControl as GeometryPropertyTreeControl;
                    treeControl.Map = (m_formMap.MapControl).Map;
                    treeControl.Layer = layer;
                    treeControl.ParentPropertyControl = propertyControl;
                    treeControl.Data = layer.Selection.ToRecordset();

                    GeometryPropertyControlBase control = this.GetCurrentPropertyControl();
                    if (control != null && control is GeometryPropertyTabularControl)
                    {
                        (control as GeometryPropertyTabularControl).UpdateTabularData(false);
                    }
                }
            }
        }
        #endregion
    }
}
