/*
 * Keeps the desktop's docked property window in step with the selection on one layout form. The
 * constructor subscribes to events on the form and its layout control, and the selection,
 * double-click, modify, delete, activate and deactivate handlers decide whether to fill the window
 * or clear it. Filling puts a GeometryPropertyTreeMapLayoutControl in the left pane, bound to the
 * whole layout. The right pane gets a property control chosen by the tree's selected node type and
 * the element's geometry type. Edits made in a right-pane control are written back to the layout
 * element through SetGeometry, and m_isReFillPropertyWindow stops the select-changed event raised
 * by that write from rebuilding the tree.
 */
using System;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Data;
using System.Reflection;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>叙述：属性窗口管理类。</para>
    /// </summary>
    internal class _GeometryPropertyManager
    {
        /// <summary>
        /// Refilling starts enabled and events are subscribed at once, so m_formLayout must be set
        /// before RegisterEvents runs; with a null form the first subscription throws, is logged,
        /// and no handler is attached.
        /// </summary>
        internal _GeometryPropertyManager(FormLayout formLayout)
        {
            m_isReFillPropertyWindow = true;
            m_formLayout = formLayout;
            RegisterEvents();
        }

        /// <summary>
        /// The layout form whose selection is shown; every handler reaches the page through its
        /// MapLayoutControl.MapLayout.
        /// </summary>
        private FormLayout m_formLayout;
        /// <summary>
        /// When false, MapLayoutControl_ElementSelectChanged does nothing. Only the
        /// property-changed handler clears it, around its own OnElementSelectChanged call, and it
        /// sets it back to true afterwards.
        /// </summary>
        private bool m_isReFillPropertyWindow;

        /// <summary>
        /// For each event, the plain delegate and the weak wrapper built around it are both kept in
        /// fields. The wrapper is what gets subscribed, so these fields keep both objects alive as
        /// long as this manager and let UnRegisterEvents remove the exact instances that were
        /// added.
        /// </summary>
        private EventHandler ActivatedDelegate;
        private WeakEventHandler WeakActivatedDelegate;
        private EventHandler DeactivateDelegate;
        private WeakEventHandler WeakDeactivateDelegate;
        private System.Windows.Forms.MouseEventHandler MouseDelegate;
        private WeakMouseEventHandler WeakMouseDelegate;
        private SuperMap.Layout.ElementEventHandler ElementDeletedDelegate;
        private WeakElementEventHandler WeakElementDeletedDelegate;
        private SuperMap.Layout.ElementEventHandler ElementModifiedDelegate;
        private WeakElementEventHandler WeakElementModifiedDelegate;
        private SuperMap.Layout.ElementSelectChangedEventHandler ElementSelectChangedDelegate;
        private WeakElementSelectChangedEventHandler WeakElementSelectChangedDelegate;
        private System.Windows.Forms.FormClosedEventHandler FormCLosedDelegate;
        private WeakFormClosedEventHandler WeakFormCLosedDelegate;

        //选择对象中是否包含普通几何对象
        public bool ContainNomalGeometry()
        {
            // Stays false for an empty selection; if reading an element throws, the value found so
            // far is returned and the exception is dropped.
            bool containRegionSelection = false;
            try
            {
                LayoutSelection selections = m_formLayout.MapLayoutControl.MapLayout.Selection;
                for (int i = 0; i < selections.Count; i++)
                {
                    // SeekID moves the Elements cursor to the selected ID and GetGeometry reads
                    // the element at that cursor, so these two calls must stay in this order.
                    m_formLayout.MapLayoutControl.MapLayout.Elements.SeekID(selections[i]);
                    SuperMap.Data.Geometry geo = m_formLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                    // Map, legend, scale bar, north arrow and art text elements don't count; any
                    // other non-null geometry does. For a selection of [map, rectangle], the map
                    // is skipped and the rectangle sets the flag.
                    if (geo != null && geo.Type != GeometryType.GeoNorthArrow && geo.Type != GeometryType.GeoMap &&
                        geo.Type != GeometryType.GeoLegend && geo.Type != GeometryType.GeoMapScale && geo.Type != GeometryType.GeoArtText)
                    {
                        containRegionSelection = true;
                    }
                    if (geo != null)
                    {
                        // Each geometry read here serves only this check, so it is disposed before
                        // the loop moves on or stops.
                        geo.Dispose();
                    }
                    if (containRegionSelection)
                    {
                        // The first counted element is enough, so the scan stops there.
                        break;
                    }
                }
            }
            catch
            {
                // ignore
            }
            return containRegionSelection;
        }

        /// <summary>
        /// 显示属性控件。
        /// </summary>
        /// <param name="isShow">是否显示属性控件。</param>
        internal void ShowGeometryProperty(bool isShow)
        {
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;

                // A missing dock bar gives null here; the Control read below then throws into the
                // catch and is logged.
                IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];

                // A hidden property dock is first made visible, whatever isShow says.
                if (dockBar != null && dockBar.Visible == false)
                {
                    dockBar.Visible = true;
                }

                // 获取属性窗口。
                PropertyControl propertyControl = dockBar.Control as PropertyControl;
                // 有可显示属性的对象时，弹出的属性窗口才可用；否则，必须清空属性窗口。
                if (m_formLayout != null && ContainNomalGeometry())
                {
                    // isShow only takes effect when there is something to show.
                    // ShowGeometryProperty(false) therefore hides the dock only when the selection
                    // holds a counted geometry; otherwise the dock stays visible with empty panes.
                    dockBar.Visible = isShow;

                    // Fills the left tree pane. The right pane is set later by
                    // UpdatePropertyControl, when the tree reports a node change or an element is
                    // modified.
                    this.SetGeometryProperty(propertyControl, m_formLayout.MapLayoutControl.MapLayout.Selection);
                }
                else
                {
                    this.ClearPropertyControls();
                }
            }
            catch (Exception e)
            {
                // Failures are logged with their stack trace and are not passed on to the caller.
                Application.ActiveApplication.Output.Output(e.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 清空属性控件。
        /// </summary>
        private void ClearPropertyControls()
        {
            try
            {
                // GetPropertyControl returns null on failure, which makes the next line throw into
                // the catch below, so clearing then only logs.
                PropertyControl propertyControl = this.GetPropertyControl();
                // Both panes are emptied, so no tree and no editor for the old selection remain.
                propertyControl.LeftControl = null;
                propertyControl.RightControl = null;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据节点类型和几何对象的类型来获得与之对应的属性控件的类型。
        /// </summary>
        /// <param name="nodeType">属性树节点的类型。</param>
        /// <param name="geometry">几何对象。</param>
        /// <returns>返回与几何对象相对应的属性控件的类型。</returns>
        private Type GetPropertyControlType(PropertyTreeNodeType nodeType, Geometry geometry)
        {

            // Null is returned for node types not listed, for vertex info on geometry types not
            // listed, and when reading geometry.Type throws, as it does for a null geometry.
            Type result = null;
            try
            {
                // 获取属性控件的类型。
                switch (nodeType)
                {
                    case PropertyTreeNodeType.GeoSpacialInfo:
                        result = typeof(GeometryPropertySpacialInfoControl);
                        break;
                    case PropertyTreeNodeType.GeoVertexInfo:
                        // Vertex info depends on the shape: circle, ellipse, rectangle and round
                        // rectangle use GeometryPropertyOtherVertexInfoControl.
                        if (geometry.Type == GeometryType.GeoCircle || geometry.Type == GeometryType.GeoEllipse
                            || geometry.Type == GeometryType.GeoRectangle || geometry.Type == GeometryType.GeoRoundRectangle)
                        {
                            result = typeof(GeometryPropertyOtherVertexInfoControl);
                        }
                        else if ((int)geometry.Type == 1000)
                        {
                            // A type code of 1000, compared as an int, selects
                            // GeoCompoundPropertyVertexControl.
                            result = typeof(GeoCompoundPropertyVertexControl);
                        }
                        // polyline & polygon
                        else if (geometry.Type == GeometryType.GeoLine || geometry.Type == GeometryType.GeoPoint || geometry.Type == GeometryType.GeoLineM
                            || geometry.Type == GeometryType.GeoRegion || geometry.Type == GeometryType.GeoText)
                        {
                            // Lines, LineM, points, regions and texts share
                            // GeometryPropertyVertexInfoControl; any other geometry type leaves
                            // result null for this node type.
                            result = typeof(GeometryPropertyVertexInfoControl);
                        }
                        break;
                    case PropertyTreeNodeType.GeoFeature3D:
                        result = typeof(GeometryPropertyFeature3DInfoControl);
                        break;
                    // The four layout node types map one to one to their layout-specific controls,
                    // without looking at the geometry.
                    case PropertyTreeNodeType.GeoLayoutMapInfo:
                        result = typeof(_GeometryPropertyMapInfoControl);
                        break;
                    case PropertyTreeNodeType.GeoLayoutMapScale:
                        result = typeof(_GeometryPropertyScaleControl);
                        break;
                    case PropertyTreeNodeType.GeoLayoutMapLegend:
                        result = typeof(_GeometryPropertyLegendControl);
                        break;
                    case PropertyTreeNodeType.GeoLayoutMapNorthArrow:
                        result = typeof(_GeometryPropertyNorthArrowControl);
                        break;
                    case PropertyTreeNodeType.GeoTextInfo:
                        result = typeof(GeometryPropertyTextControl);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 更新相应的属性控件。
        /// </summary>
        /// <param name="treeControl">属性窗口树控件。</param>
        /// <param name="nodeType">当前选中节点的类型。</param>
        private void UpdatePropertyControl(GeometryPropertyTreeMapLayoutControl treeControl, PropertyTreeNodeType nodeType)
        {
            try
            {
                // The current right control is read first, so a control of the wanted type can be
                // reused rather than rebuilt.
                System.Windows.Forms.Control rightControl = GetPropertyControl().RightControl;
                System.Windows.Forms.Control control = null;
                SuperMap.Data.Geometry requiredGeometry = null;
                SuperMap.Layout.LayoutElements elements = m_formLayout.MapLayoutControl.MapLayout.Elements;
                // A tree node carries an element ID in NodeData as a boxed int. A node without one
                // falls back to the first selected element; with an empty selection that indexing
                // throws and the update ends in the silent catch.
                if (treeControl.SelectedNode.NodeData != null)
                {
                    elements.SeekID((int)treeControl.SelectedNode.NodeData);
                    requiredGeometry = elements.GetGeometry();
                }
                else
                {
                    SuperMap.Layout.LayoutSelection selection = m_formLayout.MapLayoutControl.MapLayout.Selection;
                    elements.SeekID(selection[0]);
                    requiredGeometry = elements.GetGeometry();
                }
                // Example: a GeoVertexInfo node on a rectangle element gives
                // GeometryPropertyOtherVertexInfoControl. If the right pane already holds one, it
                // is kept and only its geometry is replaced.
                Type controlType = this.GetPropertyControlType(nodeType, requiredGeometry);
                // A null controlType never equals a real type, so it goes to
                // CreateGeometryPropertyControl. That call fails inside its own try, logs, and
                // returns null, which leaves the right pane set to null.
                if (rightControl == null || rightControl.GetType() != controlType)
                {
                    control = CreateGeometryPropertyControl(controlType);
                    PropertyControl propertyControl = this.GetPropertyControl();
                    propertyControl.RightControl = control;
                }
                else
                {
                    control = rightControl;
                }
                if (control != null && control is GeometryPropertyControlBase)
                {
                    GeometryPropertyControlBase m_propertyContorlBase = control as GeometryPropertyControlBase;
                    // The control becomes editable and takes the geometry. Controls built by
                    // CreateGeometryPropertyControl have AutoDisposeGeometry set, so this method
                    // doesn't dispose the geometry on this path.
                    m_propertyContorlBase.IsEditable = true;
                    m_propertyContorlBase.Geometry = requiredGeometry;

                    if (control is GeometryPropertyTextControl)
                    {
                        GeometryPropertyTextControl geometryPropertyTextControl = control as GeometryPropertyTextControl;
                        // Text controls also get the layout as their map object.
                        geometryPropertyTextControl.MapObject = m_formLayout.MapLayoutControl.MapLayout;
                    }
                }
                else
                {
                    if (requiredGeometry != null)
                    {
                        // When no geometry control takes the geometry, it is disposed here, so the
                        // object read from the layout is not kept by anyone.
                        requiredGeometry.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据类型实例化控件。
        /// </summary>
        /// <param name="requiredControlType">属性控件的类型。</param>
        /// <returns>新创建的属性控件。</returns>
        private System.Windows.Forms.Control CreateGeometryPropertyControl(System.Type requiredControlType)
        {
            System.Windows.Forms.Control baseControl = null;
            try
            {
                // 实例化属性控件。
                ConstructorInfo constructorInfo = requiredControlType.GetConstructor(new Type[0]);
                baseControl = constructorInfo.Invoke(null) as System.Windows.Forms.Control;

                if (baseControl != null && baseControl is GeometryPropertyControlBase)
                {
                    // Subscriptions are made only for newly built controls. A reused right control
                    // is never passed back here, so it doesn't get a second
                    // GeometryPropertyChanged handler.
                    GeometryPropertyControlBase m_geometryContorlBase = baseControl as GeometryPropertyControlBase;

                    // 是否允许自动释放几何对象。
                    m_geometryContorlBase.AutoDisposeGeometry = true;
                    // 订阅属性改变的事件。
                    m_geometryContorlBase.GeometryPropertyChanged +=
                        new GeometryPropertyControlBase.GeometryPropertyChangedEventHandler(
                            geometryPropertyControlBase_GeometryPropertyChanged);
                    // 如果为属性表窗口，需要订阅 “隐藏系统字段” 和 “隐藏详细信息” 的改变事件。
                    if (m_geometryContorlBase is GeometryPropertyTabularControl)
                    {
                        (m_geometryContorlBase as GeometryPropertyTabularControl)
                            .IsHideSysFieldsChanged +=
                            new GeometryPropertyTabularControl.HideSysFieldsEventHandler(_GeometryPropertyManager_IsHideSysFieldsChanged);
                        (m_geometryContorlBase as GeometryPropertyTabularControl)
                            .IsHideDetailsChanged +=
                            new GeometryPropertyTabularControl.HideDetailsEventHandler(_GeometryPropertyManager_IsHideDetailsChanged);
                    }
                }
            }
            catch (Exception e)
            {
                // On failure the method returns null, and callers treat that as "no editor".
                Application.ActiveApplication.Output.Output(e.Message, SuperMap.Desktop.InfoType.Exception);
            }
            return baseControl;
        }

        private void _GeometryPropertyManager_IsHideDetailsChanged(object sender, GeometryPropertyTabularControl.IsHideFieldsArgs e)
        {
            try
            {
                // The tabular control reports hiding, while the global stores showing, so the flag
                // is inverted: IsHide true gives ShowDetails false.
                GlobalParameters.ShowDetails = !e.IsHide;
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否隐藏系统字段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _GeometryPropertyManager_IsHideSysFieldsChanged(object sender, GeometryPropertyTabularControl.IsHideFieldsArgs e)
        {
           
            try
            {
                // The same inversion holds for system fields: IsHide false gives ShowSysFields
                // true.
                GlobalParameters.ShowSysFields = !e.IsHide;
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        void geometryPropertyControlBase_GeometryPropertyChanged(object sender, GeometryPropertyEventArgs e)
        {
            try
            {
                // Write-back runs only with a non-empty selection and no message. A message means
                // the control reported text instead of a geometry change, and it is only printed
                // below.
                LayoutSelection selections = m_formLayout.MapLayoutControl.MapLayout.Selection;
                if (selections.Count > 0 && string.IsNullOrEmpty(e.Message))
                {
                    PropertyControl propertyControl = this.GetPropertyControl();
                    GeometryPropertyTreeMapLayoutControl treeControl = (propertyControl.LeftControl as GeometryPropertyTreeMapLayoutControl);
                    GeometryPropertyControlBase baseControl = sender as GeometryPropertyControlBase;
                    if (!string.IsNullOrEmpty(e.Message))
                    {
                        Application.ActiveApplication.Output.Output(e.Message);
                    }
                    else if (baseControl != null && treeControl != null)
                    {
                        // The element to write is the tree's selected node ID, or the first
                        // selected element when the node carries none. This is the same rule
                        // UpdatePropertyControl used to read the geometry, so the edit goes back
                        // to the element it came from.
                        int elementID = -1;
                        if (treeControl.SelectedNode.NodeData == null)
                        {
                            elementID = selections[0];
                        }
                        else
                        {
                            elementID = (int)treeControl.SelectedNode.NodeData;
                        }
                        //处理属性编辑发生刷新，节点跳到first
                        m_formLayout.MapLayoutControl.MapLayout.Elements.SeekID(elementID);
                        // SetGeometry writes the edited geometry to the element at the cursor set
                        // by SeekID just above, and Refresh then redraws the page.
                        m_formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(baseControl.Geometry);
                        m_formLayout.MapLayoutControl.MapLayout.Refresh();
                        // The flag is cleared before the select-changed event is raised, so
                        // MapLayoutControl_ElementSelectChanged skips refilling the tree and the
                        // selected node is kept.
                        m_isReFillPropertyWindow = false;
                        // MapActionInfoChanged is raised so that other listeners on the layout
                        // control learn of the change while this manager's tree stays as it is.
                        m_formLayout.MapLayoutControl.OnElementSelectChanged(new ElementSelectChangedEventArgs(ElementSelectChangedType.MapActionInfoChanged));
                    }

                }
                if (!string.IsNullOrEmpty(e.Message))
                {
                    // Any message is output as Info, whether or not the selection is empty.
                    Application.ActiveApplication.Output.Output(e.Message, InfoType.Info);
                }
            }
            catch
            {
                // ignore
            }
            // The reset runs after the try and catch, so an exception during write-back cannot
            // leave refilling switched off.
            m_isReFillPropertyWindow = true;
        }

        /// <summary>
        /// 获取属性窗口。
        /// </summary>
        private PropertyControl GetPropertyControl()
        {
            // Any failure, such as a missing dock bar, yields null; callers handle that inside
            // their own try blocks.
            PropertyControl result = null;
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];
                // The dock bar is built before its Control is read.
                dockBar.Build();
                result = dockBar.Control as PropertyControl;
            }
            catch
            {
                //ignore
            }
            return result;
        }

        private void RegisterEvents()
        {
            // Each wrapper gets RemoveDelegateCode, a lambda that takes that same wrapper off the
            // same event it is added to. Seven events are hooked: double-click, delete, selection
            // change and modify on the layout control, plus close, activate and deactivate on the
            // form.
            try
            {
                // 鼠标事件。
                MouseDelegate = new System.Windows.Forms.MouseEventHandler(LayoutControl_MouseDoubleClick);
                WeakMouseDelegate = new WeakMouseEventHandler(MouseDelegate) { RemoveDelegateCode = weakEventHandler => m_formLayout.MapLayoutControl.MouseDoubleClick -= weakEventHandler };
                m_formLayout.MapLayoutControl.MouseDoubleClick += WeakMouseDelegate;

                // 删除对象。
                ElementDeletedDelegate = new SuperMap.Layout.ElementEventHandler(MapLayoutControl_ElementDeleted);
                WeakElementDeletedDelegate = new WeakElementEventHandler(ElementDeletedDelegate) { RemoveDelegateCode = weakEventHandler => m_formLayout.MapLayoutControl.ElementDeleted -= weakEventHandler };
                m_formLayout.MapLayoutControl.ElementDeleted += WeakElementDeletedDelegate;

                // 选择变化。
                ElementSelectChangedDelegate = new SuperMap.Layout.ElementSelectChangedEventHandler(MapLayoutControl_ElementSelectChanged);
                WeakElementSelectChangedDelegate = new WeakElementSelectChangedEventHandler(ElementSelectChangedDelegate) { RemoveDelegateCode = weakEventHandler => m_formLayout.MapLayoutControl.ElementSelectChanged -= weakEventHandler };
                m_formLayout.MapLayoutControl.ElementSelectChanged += WeakElementSelectChangedDelegate;

                // 修改对象。
                ElementModifiedDelegate = new SuperMap.Layout.ElementEventHandler(MapLayoutControl_ElementModified);
                WeakElementModifiedDelegate = new WeakElementEventHandler(ElementModifiedDelegate) { RemoveDelegateCode = weakEventHandler => m_formLayout.MapLayoutControl.ElementModified -= weakEventHandler };
                m_formLayout.MapLayoutControl.ElementModified += WeakElementModifiedDelegate;

                // 关闭窗体。
                FormCLosedDelegate = new System.Windows.Forms.FormClosedEventHandler(m_formLayout_FormClosed);
                WeakFormCLosedDelegate = new WeakFormClosedEventHandler(FormCLosedDelegate) { RemoveDelegateCode = weakEventHandler => m_formLayout.FormClosed -= weakEventHandler };
                m_formLayout.FormClosed += WeakFormCLosedDelegate;

                // 激活窗体。
                ActivatedDelegate = new EventHandler(m_formLayout_Activated);
                WeakActivatedDelegate = new WeakEventHandler(ActivatedDelegate) { RemoveDelegateCode = weakEventHandler => m_formLayout.Activated -= weakEventHandler };
                m_formLayout.Activated += WeakActivatedDelegate;

                // 取消激活窗体。
                DeactivateDelegate = new EventHandler(m_formLayout_Deactivate);
                WeakDeactivateDelegate = new WeakEventHandler(DeactivateDelegate) { RemoveDelegateCode = weakEventHandler => m_formLayout.Deactivate -= weakEventHandler };
                m_formLayout.Deactivate += WeakDeactivateDelegate; 
            }
            catch (Exception e)
            {
                // A failure stops the remaining subscriptions, and those already added stay in
                // place.
                Application.ActiveApplication.Output.Output(e.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        internal void UnRegisterEvents()
        {
            try
            {
                // Removes the same wrapper instances that RegisterEvents added; the form-closed
                // handler only clears the panes and does not call this.
                m_formLayout.MapLayoutControl.MouseDoubleClick -= WeakMouseDelegate;
                m_formLayout.MapLayoutControl.ElementDeleted -= WeakElementDeletedDelegate;
                m_formLayout.MapLayoutControl.ElementSelectChanged -= WeakElementSelectChangedDelegate;
                m_formLayout.MapLayoutControl.ElementModified -= WeakElementModifiedDelegate;
                m_formLayout.FormClosed -= WeakFormCLosedDelegate;
                m_formLayout.Activated -= WeakActivatedDelegate;
                m_formLayout.Deactivate -= WeakDeactivateDelegate;
 
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        void m_formLayout_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the layout form empties both panes; the subscriptions stay until
            // UnRegisterEvents is called.
            ClearPropertyControls();
        }

        void m_formLayout_Deactivate(object sender, EventArgs e)
        {
            try
            {
                // Application.ActiveForm tells which form takes over. The panes are cleared only
                // when that form is not this layout and the left pane holds a layout tree, so
                // property content of other kinds is kept.
                FormLayout form = Application.ActiveForm as FormLayout;
                if (form == null || form != m_formLayout)
                {
                    PropertyControl propertyControl = this.GetPropertyControl();
                    if (propertyControl.LeftControl is GeometryPropertyTreeMapLayoutControl)
                    {
                        ClearPropertyControls();
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        void m_formLayout_Activated(object sender, EventArgs e)
        {
            try
            {
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                PropertyControl propertyControl = dockBar.Control as PropertyControl;
                // Only a visible dock is refilled, and only when its left pane is empty or holds a
                // layout or geometry tree; other left controls are left as they are.
                if (dockBar.Visible)
                {
                    if (propertyControl.LeftControl == null || propertyControl.LeftControl is GeometryPropertyTreeMapLayoutControl||
                        propertyControl.LeftControl is GeometryPropertyTreeControl)
                    {
                        ShowGeometryProperty(true);
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        void MapLayoutControl_ElementDeleted(object sender, ElementEventArgs e)
        {
            // Deleting an element clears both panes at once, before the selection is checked.
            this.ClearPropertyControls();
            // The layout control is taken from _PluginLayoutView.CurrentFormLayout, and
            // FinalItemDelete is raised only when its selection is now empty.
            SuperMap.UI.MapLayoutControl control = _PluginLayoutView.CurrentFormLayout.MapLayoutControl;
            if (control.MapLayout.Selection.Count == 0)
            {
                control.OnElementSelectChanged(new ElementSelectChangedEventArgs(ElementSelectChangedType.FinalItemDelete));
            }
        }

        void MapLayoutControl_ElementModified(object sender, ElementEventArgs e)
        {
            try
            {
                //每次修改了Element刷新属性控件
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)];
                PropertyControl propertyControl = dockBar.Control as PropertyControl;
                // Only a visible panel whose left pane is a layout tree is refreshed. Only the
                // right editor is rebuilt, for the node type the tree already has selected.
                if (propertyControl != null && propertyControl.Visible && propertyControl.LeftControl is GeometryPropertyTreeMapLayoutControl)
                {
                    GeometryPropertyTreeMapLayoutControl control = (propertyControl.LeftControl as GeometryPropertyTreeMapLayoutControl);
                    UpdatePropertyControl(control, control.SelectedNode.NodeType);
                }
            }
            catch(Exception ee)
            {
               Application.ActiveApplication.Output.Output(ee.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
        /// <summary>
        /// 双击页面 如果属性窗口没有打开则打开属性窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LayoutControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Double-click opens the dock only when it is hidden. If it is already visible,
                // nothing changes here, because the select-changed handler keeps a visible dock
                // filled.
                if (ContainNomalGeometry())
                {
                    IFormMain mainForm = Application.ActiveApplication.MainForm;
                    IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];

                    if (dockBar.Visible == false)
                    {
                        this.ShowGeometryProperty(true);
                    }
                }
                else
                {
                    // A double-click with no counted geometry in the selection empties the panes.
                    this.ClearPropertyControls();
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        void MapLayoutControl_ElementSelectChanged(object sender, ElementSelectChangedEventArgs e)
        {
            try
            {
                // Skipped while the property-changed handler writes an edit back; see
                // m_isReFillPropertyWindow.
                if (m_isReFillPropertyWindow)
                {
                    if (ContainNomalGeometry())
                    {
                        LayoutSelection selections = m_formLayout.MapLayoutControl.MapLayout.Selection;
                        IFormMain mainForm = Application.ActiveApplication.MainForm;
                        IDockBar dockBar = mainForm.DockBarManager[typeof(PropertyControl)];
                        PropertyControl propertyControl = dockBar.Control as PropertyControl;

                        // With the dock hidden, a selection of counted geometry leaves the panes
                        // as they were, while a selection without one still clears them.
                        if (dockBar.Visible)
                        {
                            SetGeometryProperty(propertyControl, selections);
                        }
                    }
                    else
                    {
                        ClearPropertyControls();
                    }
                }
            }
            catch (Exception ee)
            {
                Application.ActiveApplication.Output.Output(ee.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 属性窗口树控件选择节点发生变化时，触发的事件。
        /// </summary>
        /// <param name="sender">触发该事件的自定义属性窗口树控件。</param>
        /// <param name="e">触发该事件相应的参数。</param>
        private void result_SeletedNodeChanged(object sender, EventArgs e)
        {
            try
            {
                GeometryPropertyTreeMapLayoutControl result = sender as GeometryPropertyTreeMapLayoutControl;
                // The sender is taken to be a layout tree; any other sender ends in the silent
                // catch.
                UpdatePropertyControl(result, result.SelectedNode.NodeType);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取属性窗口主控件（该控件需要将几何对象的属性窗口放置到右边控件中）。
        /// </summary>
        /// <returns>返回几何对象的属性窗口（该控件是属性窗口中的左边控件）。</returns>
        private GeometryPropertyTreeMapLayoutControl GetGeometryPropertyManagerControl(PropertyControl propertyControl)
        {
            GeometryPropertyTreeMapLayoutControl result = null;
            try
            {
                // The left pane is reused when it already holds a layout tree, so its node
                // selection survives a refill.
                System.Windows.Forms.Control leftControl = propertyControl.LeftControl;
                // 属性窗口中左边的控件是 GeometryPropertyTreeMapLayoutControl 类型，则直接返回；
                if (leftControl is GeometryPropertyTreeMapLayoutControl)
                {
                    result = leftControl as GeometryPropertyTreeMapLayoutControl;
                }
                // 属性窗口中左边的控件不是 GeometryPropertyTreeMapLayoutControl 类型，则需要创建新的控件；
                else
                {
                    // A new tree is made only when the left pane holds something else. Its
                    // node-change subscription is made once, here, so a reused tree keeps a single
                    // handler.
                    result = new GeometryPropertyTreeMapLayoutControl();
                    result.ParentPropertyControl = propertyControl;
                    result.SeletedNodeChanged += new EventHandler(result_SeletedNodeChanged);
                    propertyControl.LeftControl = result;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return result;
        }

        private void UpdateGeometryProperty(GeometryPropertyTreeMapLayoutControl managerControl, LayoutSelection selection)
        {
            try
            {
                // Data is the layout page itself, which the form still owns, so the tree must not release it.
                managerControl.AutoReleaseData = false;
                // The tree receives the whole layout rather than the selection. Its nodes carry
                // the element IDs that are later resolved through SeekID.
                managerControl.Data = m_formLayout.MapLayoutControl.MapLayout;
            }
            catch
            {
            }
        }

        private void SetGeometryProperty(PropertyControl propertyControl, LayoutSelection selection)
        {
            try
            {
                // Makes sure the left tree exists and then binds it to the layout; the right pane
                // is left to UpdatePropertyControl.
                GeometryPropertyTreeMapLayoutControl managerControl = GetGeometryPropertyManagerControl(propertyControl);
                UpdateGeometryProperty(managerControl, selection);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
    }
}
