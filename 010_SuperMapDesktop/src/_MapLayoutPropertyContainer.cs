/*
 * Dock-bar control that shows a property editor for the layout element the user has selected in
 * the current layout window. It follows one FormLayout at a time. The FormLayout setter moves the
 * double-click, selection-change, element-modified and form-closed handlers from the old window to
 * the new one, and MDI activation, window closing and disposal reassign it. Those handlers call
 * ShowMapProperty, which reads the first selected element's geometry, reuses or creates the editor
 * for that type, caches it, places it alone in the panel and hands it the geometry. Nothing is
 * shown while a map is activated or when the layout sets CustomGeometryPropertyManager.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal partial class _MapLayoutPropertyContainer : UIUserControl
    {
        /// <summary>
        /// Function ID of the editor type most recently created by CreateControl; reusing a cached
        /// editor does not change it, and the PropertyControl setter reports usage under it.
        /// </summary>
        private FunctionID m_funID;
        /// <summary>
        /// One editor per geometry type, created on first need and kept for later selections of the
        /// same type; ShowMapProperty empties the panel before adding one, so one editor shows at a
        /// time.
        /// </summary>
        private Dictionary<GeometryType, _GeometryPropertyBaseControl> m_loadedControls;
        /// <summary>
        /// Window whose events are subscribed; the ElementModified and ElementSelectChanged
        /// handlers assign this field directly, which registers no events.
        /// </summary>
        private FormLayout m_formLayout;

        public FormLayout FormLayout
        {
            set 
            {
                // Unsubscribing first means assigning the same window again leaves one
                // subscription, not two, and a replaced window no longer drives the panel.
                if (m_formLayout != null)
                {
                    this.UnRegisterEvent(m_formLayout);
                }
                m_formLayout = value;
                if (m_formLayout!=null)
                {
                   
                    this.RegisterEvent(m_formLayout);
                }
            }
            get
            {
                return m_formLayout;
            }
        }

        public UserControl PropertyControl
        {
            get
            {
                // Null when the panel is empty or its first child is not a UserControl.
                UserControl control = null;

                if (m_panelContainer.Controls.Count > 0)
                {
                    control = m_panelContainer.Controls[0] as UserControl;
                }

                return control;
            }
            set
            {
                try
                {
                    // Usage is reported under m_funID, which before any editor is created holds
                    // the field's default value; only a null value changes the panel, by emptying
                    // it.
                    Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                    Application.ActiveApplication.UserInfoManage.FunctionStart(m_funID);

                    if (value == null)
                    {
                        this.ClearPropertyControls();
                    }

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(m_funID);
                }
                catch (System.Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception, InfoType.Exception, m_funID);
                }
            }
        }

        public _MapLayoutPropertyContainer()
        {
            InitializeComponent();

            m_loadedControls = new Dictionary<GeometryType, _GeometryPropertyBaseControl>(20);

            // Attaches to the layout that is current when the dock is built, so its events are
            // handled before any MDI activation happens.
            this.FormLayout = _PluginLayoutView.CurrentFormLayout;

            ((Form)Application.ActiveApplication.MainForm).MdiChildActivate += this.MdiChildActivate_Activated;
            // On disposal the setter is given null, which unsubscribes from the tracked window.
            this.Disposed += _MapLayoutPropertyContainer_Disposed;
        }

        private void _MapLayoutPropertyContainer_Disposed(object sender, System.EventArgs e)
        {
            FormLayout = null;
        }

        #region 注册事件

        public void RegisterEvent(FormLayout formLayout)
        {
            try
            {
                // These four subscriptions pair with the four removals in UnRegisterEvent, which
                // the FormLayout setter relies on.
                formLayout.MapLayoutControl.DoubleClick += MapLayoutControl_DoubleClick;
                formLayout.MapLayoutControl.ElementSelectChanged += MapLayoutControl_ElementSelectChanged;
                formLayout.MapLayoutControl.ElementModified += MapLayoutControl_ElementModified;
                ((Form)(formLayout)).FormClosed += new FormClosedEventHandler(this.FormLayout_FormClosed);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public void UnRegisterEvent(FormLayout formLayout)
        {
            try
            {
                if (formLayout != null)
                {
                    // The FormClosed handler is still removed when the window's MapLayoutControl
                    // is already gone.
                    if (formLayout.MapLayoutControl != null)
                    {
                        formLayout.MapLayoutControl.DoubleClick -= MapLayoutControl_DoubleClick;
                        formLayout.MapLayoutControl.ElementSelectChanged -= MapLayoutControl_ElementSelectChanged;
                        formLayout.MapLayoutControl.ElementModified -= MapLayoutControl_ElementModified;

                    }
                    ((Form)(formLayout)).FormClosed -= new FormClosedEventHandler(this.FormLayout_FormClosed);
                }
                
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        #endregion

        #region 事件处理
        private void MdiChildActivate_Activated(object sender, System.EventArgs e)
        {
            try
            {
                // A non-layout window sets null here, which unsubscribes from the previous layout
                // and returns next without touching the panel.
                this.FormLayout = Application.ActiveForm as FormLayout;
                if (this.FormLayout == null)
                {
                    return;
                }
                //如果地图文档的地图属性管理器不是属于当前文档的，则直接返回
                if (FormLayout.CustomGeometryPropertyManager)
                {
                    return;
                }

                if (this.FormLayout != null)
                {
                    IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];

                    if (dockbar.Visible)
                    {
                        // Exactly one element and no activated map shows its editor, and an
                        // activated map empties the panel; any other case, such as several
                        // elements selected, leaves the current editor in place.
                        if (FormLayout.MapLayoutControl.MapLayout.Selection.Count == 1 && FormLayout.MapLayoutControl.ActiveGeoMapID == -1)//只选中一个元素,并且当前没有处于激活的地图
                        {
                            this.ShowMapProperty(FormLayout.MapLayoutControl.MapLayout.Selection);
                        }
                        else if (FormLayout.MapLayoutControl.ActiveGeoMapID != -1)
                        {
                            this.ClearPropertyControls();
                        }
                    }
                }
                else
                {
                    ClearPropertyControls();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void FormLayout_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the reference first unsubscribes from the closing window, including this
            // FormClosed handler.
            this.FormLayout = null;
            IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];
            if (dockbar != null && dockbar.Control != null)
            {
                this.ClearPropertyControls();
            }
        }


        private void MapLayoutControl_ElementModified(object sender, ElementEventArgs e)
        {
            try
            {
                if (FormLayout == null)
                {
                    // Falls back to the plugin's current layout when no window is tracked; this
                    // writes the field, so that window's events are not subscribed by this step.
                    m_formLayout = _PluginLayoutView.CurrentFormLayout;
                }

                if (FormLayout == null)
                {
                    return;
                }

                //如果地图文档的地图属性管理器不是属于当前文档的，则直接返回
                if (FormLayout.CustomGeometryPropertyManager)
                {
                    return;
                }

                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];

                // Refreshes only when the dock is visible, exactly one element is selected and no
                // map is activated, so modifying one of several selected elements leaves the panel
                // unchanged.
                if (dockbar.Visible && FormLayout.MapLayoutControl.MapLayout.Selection.Count == 1 && FormLayout.MapLayoutControl.ActiveGeoMapID == -1)//只选中一个元素,并且当前没有处于激活的地图
                {
                    this.ShowMapProperty(FormLayout.MapLayoutControl.MapLayout.Selection);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void MapLayoutControl_ElementSelectChanged(object sender, ElementSelectChangedEventArgs e)
        {
            try
            {
                if (FormLayout == null)
                {
                    m_formLayout = _PluginLayoutView.CurrentFormLayout;
                }

                if (FormLayout == null)
                {
                    return;
                }

                //如果地图文档的地图属性管理器不是属于当前文档的，则直接返回
                if (FormLayout.CustomGeometryPropertyManager)
                {
                    return;
                }


                // An empty selection empties the panel; the check below then does nothing because
                // the count is zero.
                if (this.FormLayout != null && this.FormLayout.MapLayoutControl.MapLayout.Selection.Count == 0)
                {
                    this.ClearPropertyControls();
                }
                
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];
                //选中属性条可见,且布局中有对象被选择，当前没有处于激活状态的地图
                if (dockbar.Visible && FormLayout.MapLayoutControl.MapLayout.Selection.Count > 0 && FormLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    this.ShowMapProperty(FormLayout.MapLayoutControl.MapLayout.Selection);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void MapLayoutControl_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                //如果地图文档的地图属性管理器不是属于当前文档的，则直接返回
                if (FormLayout == null || FormLayout.CustomGeometryPropertyManager)
                {
                    return;
                }

                //如果点击了布局中的元素，那么判断模型如果只有一个被选中则显示对应的属性控件到属性窗体中，如果还有其他元素也被选中
                //则不显示
                if (FormLayout.MapLayoutControl.MapLayout.Selection.Count == 1 && FormLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];

                    // Acts only while the dock is hidden, and opens it only if an editor was
                    // found, so double-clicking an element type with no editor keeps it hidden.
                    if (dockbar != null && !dockbar.Visible)
                    {
                        if (this.ShowMapProperty(FormLayout.MapLayoutControl.MapLayout.Selection))
                        {
                            dockbar.Visible = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        #endregion

        internal bool ShowMapProperty(LayoutSelection selection)
        {
            bool result = false;
            try
            {
                Geometry geo = null;

                // With no layout or an empty selection geo stays null, and the flow reaches the
                // else branch below, which empties the panel.
                if (this.FormLayout != null && selection.Count > 0)
                {
                    this.FormLayout.MapLayoutControl.MapLayout.Elements.SeekID(selection[0]);
                    geo = this.FormLayout.MapLayoutControl.MapLayout.Elements.GetGeometry();
                }

                _GeometryPropertyBaseControl control = null;
                if (geo != null)
                {
                    this.FillDockBarName(geo.Type);

                    control = this.GetControl(geo.Type);
                    if (control == null)
                    {
                        control = this.CreateControl(geo.Type);
                    }

                    if (control != null)
                    {
                        if (control.Dock != DockStyle.Fill)
                        {
                            control.Dock = DockStyle.Fill;
                        }
                        // A freshly created editor is cached here; for a cached one the key check
                        // prevents a duplicate-key exception.
                        if (!this.m_loadedControls.ContainsKey(geo.Type))
                        {
                            this.m_loadedControls.Add(geo.Type, control);
                        }
                        // Compared by reference, so the panel is rebuilt only when the type
                        // changes: selecting a second legend after a legend reuses the same editor
                        // with new geometry.
                        if (this.PropertyControl != control)
                        {
                            this.ClearPropertyControls();
                            this.m_panelContainer.Controls.Add(control);
                        }

                        if (geo.Type == GeometryType.GeoMap)
                        {
                            _GeometryPropertyMapInfoControl mapControl = control as _GeometryPropertyMapInfoControl;
                            if (mapControl != null)
                            {
                                // Map editors are given the application workspace each time a map
                                // element is shown.
                                mapControl.Workspace = Application.ActiveApplication.Workspace;
                            }
                        }
                    }
                }

                if (control != null)
                {
                    result = true;
                    // The layout is set before the geometry; the geometry goes to the editor and
                    // is not disposed here, while the no-editor path disposes it.
                    control.FormLayout = this.FormLayout;
                    control.ElementGeometry = geo;
                }
                else
                {
                    if (geo != null)
                    {
                        geo.Dispose();
                    }
                    this.ClearPropertyControls();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            // True once an editor was found or created for the element's type.
            return result;
        }

        internal _GeometryPropertyBaseControl GetControl(GeometryType geometryType)
        {
            _GeometryPropertyBaseControl control = null;
            try
            {
                // Null for a type with no cached editor; ShowMapProperty then calls CreateControl.
                if (this.m_loadedControls.ContainsKey(geometryType))
                {
                    control = this.m_loadedControls[geometryType];
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            return control;
        }

        internal _GeometryPropertyBaseControl CreateControl(GeometryType geometryType)
        {
            _GeometryPropertyBaseControl control = null;
            try
            {
                // Five types have editors; any other type returns null and leaves m_funID
                // unchanged, which makes ShowMapProperty dispose the geometry and empty the panel.
                switch (geometryType)
                {
                    case GeometryType.GeoMap:                                                              //布局地图
                        m_funID = FunctionID.GeometryProperty_MapInfo; 
                        control = new _GeometryPropertyMapInfoControl();
                        break;
                    case GeometryType.GeoLegend:                                                           //图例
                        m_funID = FunctionID.GeometryProperty_Legend;
                        control = new _GeometryPropertyLegendControl();
                        break;
                    case GeometryType.GeoMapScale:                                                         //比例尺
                        m_funID = FunctionID.GeometryProperty_Scale;
                        control = new _GeometryPropertyScaleControl();
                        break;
                    case GeometryType.GeoNorthArrow:                                                       //指北针
                        m_funID = FunctionID.GeometryProperty_NorthArrow;
                        control = new _GeometryPropertyNorthArrowControl();
                        break;
                    case GeometryType.GeoArtText:                                                          //布局文字
                        m_funID = FunctionID.GeometryProperty_ArtText;
                        control = new _GeometryPropertyArtTextControl();
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            return control;
        }

        internal void ClearPropertyControls()
        {
            try
            {
                // Removes the editor from the panel without disposing it, so it stays in
                // m_loadedControls for reuse.
                this.m_panelContainer.Controls.Clear();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        internal void FillDockBarName(GeometryType geometryType)
        {
            try
            {
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];
                // Four types set a title; GeoArtText, which has an editor, and all other types
                // leave the dock title as it was.
                switch (geometryType)
                {
                    case GeometryType.GeoMap:
                        dockbar.Text = LayoutViewResources.String_Property_GeoMap;
                        break;
                    case GeometryType.GeoLegend:
                        dockbar.Text = LayoutViewResources.String_Property_GeoLegend;
                        break;
                    case GeometryType.GeoMapScale:
                        dockbar.Text = LayoutViewResources.String_Property_GeoMapScale;
                        break;
                    case GeometryType.GeoNorthArrow:
                        dockbar.Text = LayoutViewResources.String_Property_GeoNorthArrow;
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

    }
}
