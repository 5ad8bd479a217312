/*
 * Shows the property editor for the layers selected in the active map window and applies edits to
 * those layers. One shared instance is served through LayerPropertyContainer, and it holds one
 * property control per layer-type key; SetControlByLayers puts the control that matches the
 * selection into the panel and fills it. Edits raise the controllers' PropertyChanged event, which
 * sets m_isValueChange and the Apply button's state. When auto-refresh is off and edits are
 * pending, a change of layer selection, the map window losing activation, a map save or the
 * closing of this dock bar brings up a Yes/No/Cancel prompt. Workspace and datasource events make
 * every property control refresh its datasource-related data.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.Mapping;
    using SuperMap.UI;
    using Resources = SuperMap.Desktop.Properties.Resources;
    /// <summary>
    /// 内嵌的图层属性容器
    /// </summary>
    internal partial class _ControlLayerPropertyContainer : UIUserControl, IDockBarTimerUpdatable
    {
        /// <summary>
        /// 控制属性面板单例，排除重复创建对象
        /// </summary>
        private static _ControlLayerPropertyContainer s_controlLayerPropertyContainer;

        /// <summary>
        /// 属性面板单例
        /// </summary>
        public static _ControlLayerPropertyContainer LayerPropertyContainer
        {
            // Creates a new instance when none exists or the cached one has been disposed, so
            // callers never get a disposed control.
            get
            {
                if (null == s_controlLayerPropertyContainer || s_controlLayerPropertyContainer.IsDisposed)
                {
                    s_controlLayerPropertyContainer = new _ControlLayerPropertyContainer();
                }
                return s_controlLayerPropertyContainer;
            }
        }

        /// <summary>
        /// MessageBox显示状态
        /// </summary>
        private bool m_isMessageBoxShowing;

        /// <summary>
        /// 属性控件的值修改状态
        /// </summary>
        private bool m_isValueChange;

        /// <summary>
        /// 图层删除状态
        /// </summary>
        private bool m_isLayerRemoving;

        /// <summary>
        /// DockBar关闭状态
        /// </summary>
        private bool m_isDockBarClosing;


        /// <summary>
        /// 属性控件的值修改状态
        /// </summary>
        public bool IsValueChange
        {
            get
            {
                // True while a property control holds edits that the controller has reported as
                // not yet applied to the layer.
                return this.m_isValueChange;
            }
        }

        /// <summary>
        /// 关联的地图窗口
        /// </summary>
        public IFormMap FormMap
        {
            get
            {
                return this.m_formMap;
            }
        }

        /// <summary>
        /// 容器或当前属性控件是否拥有焦点
        /// </summary>
        public override bool Focused
        {
            get
            {
                // Also counts focus inside the property control for the current layer type, since
                // that control sits in a child panel and base.Focused does not report it.
                return base.Focused || m_controlLayerPropertyManager[m_currentLayerType].Focused;
            }
        }

        /// <summary>
        /// 关联的地图窗口
        /// </summary>
        private IFormMap m_formMap;
        #region 弱事件

        /// <summary>
        /// 注册和注销弱时间都需要用到的对象
        /// </summary>
        private WorkspaceClosedEventHandler WeakWorkspaceClosedDelegate;
        /// <summary>
        /// Each field keeps the delegate that RegisterEvents hands to a weak wrapper, which ties
        /// that delegate's lifetime to this control's lifetime.
        /// </summary>
        private DatasourceOpenedEventHandler WeakDatasourceOpenedDelegate;
        private DatasourceCreatedEventHandler WeakDatasourceCreatedDelegate;
        private DatasourceClosedEventHandler WeakDatasourceClosedDelegate;
        private DatasourceAliasModifiedEventHandler WeakDatasourceAliasModifiedDelegate;
        private WorkspaceOpenedEventHandler WeakWorkspaceOpenedDelegate;
        /// <summary>
        /// The dock bar closing event uses the generic TWeakEventHandler wrapper instead of an
        /// event-specific wrapper type.
        /// </summary>
        private EventHandler<System.ComponentModel.CancelEventArgs> DockBarClosingEventDelegate;
        #endregion

        #region 容器，管理控件 


        /// <summary>
        /// 属性控件的管理表
        /// </summary>
        private Dictionary<LayerPropertyType, _ControlLayerProperty> m_controlLayerPropertyManager;

        /// <summary>
        /// 当前的图层类型
        /// </summary>
        private LayerPropertyType m_currentLayerType;

        #endregion

        /// <summary>
        /// 类_ControlLayerPropertyContainer
        /// 类的构造函数(无参)
        /// </summary>
        public _ControlLayerPropertyContainer()
        {
            // InitializeComponent has to run before InitializeManger, because InitializeManger
            // reads m_checkBoxAutoRefresh.Checked, which the designer sets to true.
            InitializeComponent();
            InitializeManger();
            this.InitializeResources();
            this.RegisterEvents();
            // Binds to whichever form is active. If that form is not a map window, the panel is
            // emptied and Apply is disabled.
            this.InitializeByFormMap(Application.ActiveForm);
        }

        private void RegisterEvents()
        {
            // The same steps repeat for each event: wrap the handler, give the wrapper a
            // RemoveDelegateCode action that unsubscribes that wrapper from the same event, and
            // subscribe it. The cast turns the wrapper into the event's delegate type.
            WeakDatasourceOpenedDelegate = new DatasourceOpenedEventHandler(Datasources_Opened);
            WeakDatasourceOpenedEventHandler weakDatasourceOpened = new WeakDatasourceOpenedEventHandler(WeakDatasourceOpenedDelegate);
            weakDatasourceOpened.RemoveDelegateCode = new Action<DatasourceOpenedEventHandler>((weakDatasourceOpenedEventHandler) => { Application.ActiveApplication.Workspace.Datasources.Opened -= weakDatasourceOpenedEventHandler; });
            Application.ActiveApplication.Workspace.Datasources.Opened += (DatasourceOpenedEventHandler)weakDatasourceOpened;
            WeakDatasourceClosedDelegate = new DatasourceClosedEventHandler(Datasources_Closed);
            WeakDatasourceClosedEventHandler weakDatasourceClosed = new WeakDatasourceClosedEventHandler(WeakDatasourceClosedDelegate);
            weakDatasourceClosed.RemoveDelegateCode = new Action<DatasourceClosedEventHandler>((weakDatasourceClosingEventHandler) => { Application.ActiveApplication.Workspace.Datasources.Closed -= weakDatasourceClosingEventHandler; });
            Application.ActiveApplication.Workspace.Datasources.Closed += (DatasourceClosedEventHandler)weakDatasourceClosed;
            WeakDatasourceCreatedDelegate = new DatasourceCreatedEventHandler(Datasources_Created);
            WeakDatasourceCreatedEventHandler weakDatasourceCreated = new WeakDatasourceCreatedEventHandler(WeakDatasourceCreatedDelegate);
            weakDatasourceCreated.RemoveDelegateCode = new Action<DatasourceCreatedEventHandler>((weakDatasourceCreatedEventHandler) => { Application.ActiveApplication.Workspace.Datasources.Created -= weakDatasourceCreatedEventHandler; });
            Application.ActiveApplication.Workspace.Datasources.Created += (DatasourceCreatedEventHandler)weakDatasourceCreated;
            WeakDatasourceAliasModifiedDelegate = new DatasourceAliasModifiedEventHandler(Datasources_AliasModified);
            WeakDatasourceAliasModifiedEventHandler weakDatasourceAliasModified = new WeakDatasourceAliasModifiedEventHandler(WeakDatasourceAliasModifiedDelegate);
            weakDatasourceAliasModified.RemoveDelegateCode = new Action<DatasourceAliasModifiedEventHandler>((weakWorkspaceOpenedEventHandler) => { Application.ActiveApplication.Workspace.Datasources.AliasModified -= weakWorkspaceOpenedEventHandler; });
            Application.ActiveApplication.Workspace.Datasources.AliasModified += (DatasourceAliasModifiedEventHandler)weakDatasourceAliasModified;
            WeakWorkspaceOpenedDelegate = new WorkspaceOpenedEventHandler(Workspace_Opened);
            WeakWorkspaceOpenedEventHandler weakWorkspaceOpened = new WeakWorkspaceOpenedEventHandler(WeakWorkspaceOpenedDelegate);
            weakWorkspaceOpened.RemoveDelegateCode = new Action<WorkspaceOpenedEventHandler>((weakWorkspaceOpenedEventHandler) => { Application.ActiveApplication.Workspace.Opened -= weakWorkspaceOpenedEventHandler; });
            Application.ActiveApplication.Workspace.Opened += (WorkspaceOpenedEventHandler)weakWorkspaceOpened;
            WeakWorkspaceClosedDelegate = new WorkspaceClosedEventHandler(Workspace_Closed);
            WeakWorkspaceClosedEventHandler weakWorkspaceClosed = new WeakWorkspaceClosedEventHandler(WeakWorkspaceClosedDelegate);
            weakWorkspaceClosed.RemoveDelegateCode = new Action<WorkspaceClosedEventHandler>((weakWorkspaceClosedEventHandler) => { Application.ActiveApplication.Workspace.Closed -= weakWorkspaceClosedEventHandler; });
            Application.ActiveApplication.Workspace.Closed += (WorkspaceClosedEventHandler)weakWorkspaceClosed;
            DockBarClosingEventDelegate = new EventHandler<System.ComponentModel.CancelEventArgs>(DockBarManager_DockBarClosingEvent);
            TWeakEventHandler<System.ComponentModel.CancelEventArgs> weakDockBarClosing = new TWeakEventHandler<System.ComponentModel.CancelEventArgs>(DockBarClosingEventDelegate);
            weakDockBarClosing.RemoveDelegateCode = new Action<EventHandler<System.ComponentModel.CancelEventArgs>>((dockBarClosingEventDelegate) => { Application.ActiveApplication.MainForm.DockBarManager.DockBarClosingEvent -= dockBarClosingEventDelegate; });
            Application.ActiveApplication.MainForm.DockBarManager.DockBarClosingEvent += (EventHandler<System.ComponentModel.CancelEventArgs>)weakDockBarClosing;
        }

        private void DockBarManager_DockBarClosingEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Does nothing when an earlier handler has already cancelled the close.
                if (!e.Cancel)
                {
                    // Set before the sender check so that ChangingMessageBox sees the closing
                    // state. The finally block clears it on every path, including the early
                    // return.
                    m_isDockBarClosing = true;
                    IDockBar dockBar = sender as IDockBar;
                    if (null == dockBar)
                    {
                        return;
                    }
                    _ControlLayerPropertyDockBar dockBarLayerProperty = dockBar.Control as _ControlLayerPropertyDockBar;
                    // The closing event fires for any dock bar, so the prompt only appears when
                    // the bar being closed hosts this container.
                    if (null != dockBarLayerProperty && dockBarLayerProperty.UserControl == this)
                    {
                        // Passes null, so choosing Cancel here sets no Cancel flag on the closing
                        // event. Because m_isDockBarClosing is set, Cancel keeps m_isValueChange
                        // as it is, and No reloads the controls from the map.
                        this.ChangingMessageBox(null);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                m_isDockBarClosing = false;
            }
        }
        /// <summary>
        /// 弱引用工作空间关闭后调用的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void Workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            // Workspace open and close pass true. Datasource-level events pass false.
            // RefreshGroupBoxRelateData decides what the flag does.
            DatasourceChangedRefresh(true);
        }

        /// <summary>
        /// 弱引用当工作空间被打开时产生的方法
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            DatasourceChangedRefresh(true);
        }

        private void Datasources_AliasModified(object sender, SuperMap.Data.DatasourceAliasModifiedEventArgs e)
        {
            DatasourceChangedRefresh(false);
        }

        private void Datasources_Created(object sender, SuperMap.Data.DatasourceCreatedEventArgs e)
        {
            DatasourceChangedRefresh(false);
        }

        private void Datasources_Closed(object sender, SuperMap.Data.DatasourceClosedEventArgs args)
        {
            DatasourceChangedRefresh(false);
        }

        private void Datasources_Opened(object sender, SuperMap.Data.DatasourceOpenedEventArgs e)
        {
            DatasourceChangedRefresh(false);
        }

        /// <summary>
        /// Datasource对象变化时更新控件内部的状态
        /// </summary>
        /// <param name="isClear"></param>
        private void DatasourceChangedRefresh(bool isClear)
        {
            // Refreshes every cached control, including those not in the panel, so a control shown
            // later does not hold stale datasource data.
            foreach (LayerPropertyType key in m_controlLayerPropertyManager.Keys)
            {
                m_controlLayerPropertyManager[key].RefreshGroupBoxRelateData(isClear);
            }
        }
        /// <summary>
        /// 根据图层类型自动选择展示的控件
        /// </summary>
        private void InitializeManger()
        {
            // Creates all six controls up front and reuses them for the life of this instance. The
            // combined Grid | Image key serves a mixed grid-and-image selection, so
            // LayerPropertyTool.GetLayerType must return one of these six keys for
            // SetControlByLayers to find a control.
            m_controlLayerPropertyManager = new Dictionary<LayerPropertyType, _ControlLayerProperty>();
            m_controlLayerPropertyManager[LayerPropertyType.Unknown] = new _ControlLayerProperty();
            m_controlLayerPropertyManager[LayerPropertyType.Vector] = new _ControlLayerVectorProperty();
            m_controlLayerPropertyManager[LayerPropertyType.Grid] = new _ControlLayerGridProperty();
            m_controlLayerPropertyManager[LayerPropertyType.Image] = new _ControlLayerImageProperty();
            m_controlLayerPropertyManager[LayerPropertyType.Grid | LayerPropertyType.Image] = new _ControlLayerImageAndGridProperty();
            m_controlLayerPropertyManager[LayerPropertyType.Group] = new _ControlLayerGroupProperty();
            foreach (LayerPropertyType key in m_controlLayerPropertyManager.Keys)
            {
                // Copies the checkbox state to each control, which is checked by the designer's
                // default. One handler is attached to every controller, so an edit in any control
                // updates the pending state and the Apply button.
                m_controlLayerPropertyManager[key].IsAutoRefresh = this.m_checkBoxAutoRefresh.Checked;
                m_controlLayerPropertyManager[key].Controller.PropertyChanged += new LayerPropertyController.PropertyChangedEventHandler(Controller_PropertyChanged);
            }
        }
        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Replaces the designer's placeholder texts with resource strings. If this throws,
                // the error is logged and the placeholders stay.
                this.m_checkBoxAutoRefresh.Text = MapViewResources.String_RefreshAtOnce;
                this.m_ButtonApply.Text = Resources.String_Button_Apply;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #region Control过程方法

        internal void InitializeByFormMap(IForm form)
        {
            try
            {
                // Resets all four state flags, so a flag left over from an earlier map window
                // cannot suppress or skew prompts for the new one.
                m_isDockBarClosing = false;
                m_isLayerRemoving = false;
                this.m_isMessageBoxShowing = false;
                m_isValueChange = false;
                this.m_formMap = form as IFormMap;
                if (null != this.m_formMap)
                {
                    // Loads the controls before subscribing, so no handler runs while the first
                    // fill is in progress.
                    this.UpdateControl(m_formMap);
                    // Every subscription removes the handler first and then adds it. Delegates
                    // with the same target and method compare equal, so calling this method again
                    // for the same form attaches each handler only once.
                    this.m_formMap.ActiveLayersChanging -= new ActiveLayersChangingEventHandler(m_formMap_ActiveLayersChanging);
                    this.m_formMap.ActiveLayersChanging += new ActiveLayersChangingEventHandler(m_formMap_ActiveLayersChanging);
                    this.m_formMap.ActiveLayersChanged -= new EventHandler(formMap_ActiveLayersChanged);
                    this.m_formMap.ActiveLayersChanged += new EventHandler(formMap_ActiveLayersChanged);
                    this.m_formMap.MapControl.Map.Layers.LayerRemoving -= new LayerRemovingEventHandler(Layers_LayerRemoving);
                    this.m_formMap.MapControl.Map.Layers.LayerRemoving += new LayerRemovingEventHandler(Layers_LayerRemoving);
                    this.m_formMap.MapControl.Map.Layers.LayerRemoved -= new LayerRemovedEventHandler(Layers_LayerRemoved);
                    this.m_formMap.MapControl.Map.Layers.LayerRemoved += new LayerRemovedEventHandler(Layers_LayerRemoved);
                    (this.m_formMap as Form).FormClosed -= new FormClosedEventHandler(this._ControlLayerPropertyContainer_FormClosed);
                    (this.m_formMap as Form).FormClosed += new FormClosedEventHandler(this._ControlLayerPropertyContainer_FormClosed);
                    (this.m_formMap as Form).Deactivate -= new EventHandler(this._ControlLayerPropertyContainer_Deactivate);
                    (this.m_formMap as Form).Deactivate += new EventHandler(this._ControlLayerPropertyContainer_Deactivate);
                    this.m_formMap.Saving -= m_formMap_Saving;
                    this.m_formMap.Saving += m_formMap_Saving;
                }
                else
                {
                    // A form that is not a map window leaves nothing to edit. m_isValueChange was
                    // just reset to false, so SetButtonApplyEnabled disables Apply.
                    this.m_panelContainer.Controls.Clear();
                    this.SetButtonApplyEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _ControlLayerPropertyContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                Form frm = sender as Form;
                if (null != frm)
                {
                    // Unsubscribes this control from the closing form's FormClosed,
                    // ActiveLayersChanged, Deactivate and Saving events.
                    frm.FormClosed -= new FormClosedEventHandler(this._ControlLayerPropertyContainer_FormClosed);
                    IFormMap formMap = frm as IFormMap;
                    if (null != formMap)
                    {
                        formMap.ActiveLayersChanged -= new EventHandler(formMap_ActiveLayersChanged);
                        (formMap as Form).Deactivate -= new EventHandler(this._ControlLayerPropertyContainer_Deactivate);
                        formMap.Saving -= m_formMap_Saving;
                    }
                    // Clears the binding only when the closed window is the bound one, so closing
                    // some other map window keeps the current binding. After it is cleared,
                    // UpdateControl(IFormMap) does nothing.
                    if (this.m_formMap == frm)
                    {
                        this.m_formMap = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _ControlLayerPropertyContainer_Deactivate(object sender, EventArgs e)
        {
            // Prompts when the map window loses activation, so pending edits are not left behind
            // when the user switches windows.
            this.ChangingMessageBox(null);
        }
        /// <summary>
        /// 询问修改Layer属性
        /// </summary>
        private void ChangingMessageBox(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Prompts only in manual mode, that is, when the current control's IsAutoRefresh
                // is false, and only when an edit is pending. In auto mode edits are applied as
                // they are made.
                if (!m_controlLayerPropertyManager[m_currentLayerType].IsAutoRefresh && this.m_isValueChange)
                {
                    // Guards against re-entry: showing the modal MessageBox deactivates the map
                    // window and would call this method again through Deactivate. The prompt is
                    // also skipped while a layer removal is being handled.
                    if (this.m_isMessageBoxShowing || this.m_isLayerRemoving)
                    {
                        return;
                    }
                    this.m_isMessageBoxShowing = true;
                    DialogResult dialogResult = MessageBox.Show(MapViewResources.String_LayerProperty_Message, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    if (dialogResult == DialogResult.Cancel)
                    {
                        if (null != e)
                        {
                            // When called from ActiveLayersChanging, this vetoes the selection
                            // change so the edited layers stay selected.
                            e.Cancel = true;
                        }
                        // Outside a dock-bar close, Cancel clears the pending flag so the same
                        // edits do not prompt again at the next trigger. The edited values stay in
                        // the control.
                        if (!m_isDockBarClosing)
                        {
                            m_isValueChange = false;
                        }
                        return;
                    }
                    else if (dialogResult == DialogResult.Yes)
                    {
                        // Yes applies the edits through the same path as the Apply button.
                        this.m_ButtonApply_Click(this, null);
                    }
                    else
                    {
                        // When the dock bar is closing, the map is reloaded so the unapplied edits
                        // are thrown away. In the other cases, the caller's later
                        // ActiveLayersChanged event or save takes over.
                        if (m_isDockBarClosing)
                        {
                            this.UpdateControl(this.m_formMap);
                        }
                        this.m_isValueChange = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_isMessageBoxShowing = false;
                // m_isLayerRemoving lasts for one call only: Layers_LayerRemoving sets it, and it
                // is cleared here at the end of the next ChangingMessageBox call, whatever path
                // that call takes.
                this.m_isLayerRemoving = false;
            }
        }

        void m_formMap_Saving(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Prompting before the save lets Yes apply the edits to the layers first. Null is
            // passed, so Cancel does not stop the save.
            this.ChangingMessageBox(null);
        }

        private void Layers_LayerRemoving(object sender, LayerRemovingEventArgs args)
        {
            // Sets the flag only for a removal that has not been cancelled. While it is set,
            // ChangingMessageBox returns without prompting.
            m_isLayerRemoving = !args.Cancel;
        }
        #endregion

        private void Controller_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Example: with auto-refresh on, the controller applies the edit itself and
                // reports IsApplied = true, so nothing is pending and Apply stays disabled. With
                // auto-refresh off, IsApplied is false, m_isValueChange becomes true and Apply is
                // enabled.
                this.m_isValueChange = !e.IsApplied;
                this.SetButtonApplyEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_LayerRemoved(object sender, LayerRemovedEventArgs args)
        {
            try
            {
                // Reloads from the map's current active layers once a layer has been removed.
                this.UpdateControl(this.m_formMap);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_formMap_ActiveLayersChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Passes the event args through so that Cancel at the prompt blocks the selection
            // change.
            ChangingMessageBox(e);
        }

        private void formMap_ActiveLayersChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads the controls for the new selection. UpdateControl(IFormMap) also clears
                // the pending flag.
                this.UpdateControl(this.m_formMap);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_ButtonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only when a property control is in the panel. An empty selection clears the
                // panel, and m_currentLayerType still holds the previous type.
                if (this.m_panelContainer.Controls.Count > 0)
                {
                    m_controlLayerPropertyManager[m_currentLayerType].Controller.RefreshLayerSetting();
                }
                // Recomputes Apply from m_isValueChange, which changes only if the controller
                // raises PropertyChanged during RefreshLayerSetting.
                this.SetButtonApplyEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void m_checkBoxAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (LayerPropertyType key in m_controlLayerPropertyManager.Keys)
                {
                    // If any cached control is null or disposed, the method returns at once, so
                    // controls later in the key order keep their old mode and no pending edits are
                    // applied.
                    if (m_controlLayerPropertyManager.ContainsKey(key))
                    {
                        _ControlLayerProperty controlLayerProperty = m_controlLayerPropertyManager[key];
                        if (null == controlLayerProperty || controlLayerProperty.IsDisposed)
                        {
                            return;
                        }
                        controlLayerProperty.IsAutoRefresh = this.m_checkBoxAutoRefresh.Checked;
                    }
                }
                // Switching to auto mode flushes any pending edits through Apply. Apply then stays
                // disabled, because a checked box always disables it.
                if (this.m_checkBoxAutoRefresh.Checked)
                {
                    this.m_ButtonApply_Click(sender, e);
                    this.SetButtonApplyEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }
        /// <summary>
        /// Reloads only in auto mode. In manual mode the displayed values, including unapplied
        /// edits, are left in place.
        /// </summary>
        public void UpdateControl()
        {
            try
            {
                if (this.m_checkBoxAutoRefresh.Checked)
                {
                    this.UpdateControl(this.m_formMap);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void UpdateControl(IFormMap formMap)
        {
            if (null != formMap)
            {
                // Clears the pending flag first, because the values about to be loaded come from
                // the map and so hold no edits.
                m_isValueChange = false;
                // The map is given to every control before SetControls runs, so the control being
                // filled already knows its map.
                this.SetControlsMap(formMap.MapControl.Map);
                this.SetControlByLayers(formMap.ActiveLayers);
                this.SetButtonApplyEnabled();
            }
        }

        private void SetControlsMap(Map map)
        {
            foreach (LayerPropertyType key in m_controlLayerPropertyManager.Keys)
            {
                _ControlLayerProperty controlLayerProperty = m_controlLayerPropertyManager[key];
                // Every control gets the map, not only the visible one, so a control shown later
                // after a change of layer type already has it.
                controlLayerProperty.Map = map;
            }
        }

        private void SetControlByLayers(Layer[] activeLayers)
        {
            try
            {
                // A null or empty selection empties the panel but leaves m_currentLayerType
                // unchanged.
                if (null == activeLayers || activeLayers.Length < 1)
                {
                    this.m_panelContainer.Controls.Clear();
                    return;
                }
                m_currentLayerType = LayerPropertyTool.GetLayerType(activeLayers);
                // The panel's child is swapped only when the layer type changes. Example: going
                // from one vector selection to another keeps the same control in the panel, and
                // only SetControls refills it.
                if (this.m_panelContainer.Controls.Count == 0 || this.m_panelContainer.Controls[0] != m_controlLayerPropertyManager[m_currentLayerType])
                {
                    this.m_panelContainer.Controls.Clear();
                    // Fill docking sizes the control to the panel, which is anchored to all four
                    // sides of the container.
                    m_controlLayerPropertyManager[m_currentLayerType].Dock = DockStyle.Fill;
                    this.m_panelContainer.Controls.Add(m_controlLayerPropertyManager[m_currentLayerType]);
                }
                m_controlLayerPropertyManager[m_currentLayerType].SetControls(activeLayers);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 控件方法

        private void SetButtonApplyEnabled()
        {
            // Apply is enabled only in manual mode with an edit pending. Checked gives disabled
            // whatever the value of m_isValueChange; unchecked with no pending edit gives disabled
            // too.
            this.m_ButtonApply.Enabled = !this.m_checkBoxAutoRefresh.Checked && this.m_isValueChange;
        }
        #endregion
    }
}
