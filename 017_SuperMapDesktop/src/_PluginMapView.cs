/*
 * Connects the desktop's map windows to workspace-tree, new-window, pyramid-building and
 * MDI-activation events. The constructor checks the desktop license, publishes the instance
 * through PluginMapView and creates the event manager; Initialize then subscribes the handlers and
 * ExitInstance removes them. Requests from dragged map names, new-window requests and selected map
 * nodes in the workspace tree all go through ShowMap, which reuses a window with the same title or
 * creates a FormMap. Activating a child window pushes the active map into the map, layer and theme
 * property dock panels. After the main form loads, double-click and Enter on the workspace tree
 * are routed through weak handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    internal class _PluginMapView : Plugin
    {
        /// <summary>
        /// Set by the constructor only after the desktop check passes; it stays null when that
        /// check throws.
        /// </summary>
        internal static _PluginMapView PluginMapView;
        /// <summary>
        /// Created from the active workspace in the constructor and exposed through EventManager;
        /// it is null if the constructor's check failed.
        /// </summary>
        _EventManager m_eventManager = null;
        _FormGridColorTable m_colorTableControl = null;
        /// <summary>
        /// Hold the delegates handed to the weak wrappers in MainForm_Loaded, so the plugin itself
        /// keeps a reference to them for as long as it lives.
        /// </summary>
        private TreeNodeMouseClickEventHandler WeakTreeNodeMouseClickDelegate;
        private KeyEventHandler WeakKeyDelegate;

        /// <summary>
        /// Returns the active form as a FormMap, or null when no form is active, the active form is
        /// another kind, or reading it throws, since any exception is swallowed.
        /// </summary>
        internal static FormMap CurrentFormMap
        {
            get
            {
                FormMap formMap = null;
                try
                {
                    formMap = Application.ActiveForm as FormMap;
                }
                catch
                { }

                return formMap;
            }
        }

        public override string GetDefaultConfigString()
        {
            return MapViewResources.SuperMap_Desktop_MapView;
        }

        public _PluginMapView(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            try
            {
                // When IsDesktop returns false, the LicenseException is caught right below, so
                // PluginMapView and the event manager stay unset and only the stack trace is
                // written to the output.
                if (!SuperMap.Desktop.CommonToolkit.ApplicationInfoWrap.IsDesktop())
                {
                    throw new LicenseException(typeof(Application));
                }
                PluginMapView = this;
                m_eventManager = new _EventManager(Application.ActiveApplication.Workspace);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reacts only to dragged Maps data, which it expects as a List&lt;string&gt; of map names;
        /// any other payload type makes names null, and the resulting exception is caught and
        /// logged.
        /// </summary>
        private void _Toolkit_WorkspaceTreeDragDataEvent(object sender, SuperMap.Desktop.UI.CommonToolkit.WorkspaceTreeDragDataEventArgs e)
        {
            try
            {
                if ((e.WorkspaceTreeDragData.DataType) == WorkspaceTreeNodeDataType.Maps)
                {
                    List<string> names = e.WorkspaceTreeDragData.Data as List<string>;
                    ShowMap(names.ToArray());
                }
            }
            catch (Exception ex)
            {
                if (Application.ActiveApplication != null && Application.ActiveApplication.Output != null)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        void CommonToolkit_NewWindowEvent(object sender, CommonToolkit.NewWindowEventArgs e)
        {
            try
            {
                // Only map-window requests are answered; the new form is named by
                // GetAvailableMapName from the maps caption, and e.NewForm is null if ShowMap
                // could not produce a Form.
                if (e.NewWindowType == NewWindowType.Map)
                {
                    e.NewForm = ShowMap(SuperMap.Desktop.CommonToolkit.MapWrap.GetAvailableMapName(CoreResources.String_WorkspaceNodeCaptionMaps, 
                        true)) as Form;
                }
            }
            catch (Exception ex)
            {
                if (Application.ActiveApplication != null && Application.ActiveApplication.Output != null)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        void CommonToolkit_BuildPyramidEvent(object sender, CommonToolkit.BuildPyramidEventArgs e)
        {
            try
            {
                // Pyramid building is delegated to the active map window, and Handled is set only
                // then; with no FormMap active the event stays unhandled.
                if (CurrentFormMap != null)
                {
                    CurrentFormMap.IsBuildPyramid(e.Dataset);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opens or activates the maps one after another; ShowMap(string) catches its own failures,
        /// so one bad name does not stop the rest.
        /// </summary>
        internal static void ShowMap(string[] mapNames)
        {
            try
            {
                foreach (string strMapName in mapNames)
                {
                    ShowMap(strMapName);
                }
            }
            catch (Exception ex)
            {
                if (Application.ActiveApplication != null && Application.ActiveApplication.Output != null)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }
        
        /// <summary>
        /// Returns the new or reused map window, or null when creation failed or the matching form
        /// is not an IFormMap.
        /// </summary>
        internal static IFormMap ShowMap(string strMapName)
        {
            Form formMainForm = Application.ActiveApplication.MainForm as Form;
            // The wait cursor is restored after the try/catch, which swallows every exception, so
            // it is reset after a failure as well.
            formMainForm.Cursor = Cursors.WaitCursor;
            IFormMap formMap = null;
            try
            {
                // FunctionRun is reported on every call, while FunctionStart and FunctionSuccess
                // bracket only the creation of a new window; failures go to the output tagged with
                // NewMap.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NewMap);
                // An existing window with this title is reused instead of opening a second one.
                Form formNew = _Toolkit.GetFormByTitle(strMapName, NewWindowType.Map);
                if (formNew == null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.NewMap);
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    // A null or empty name is replaced by one derived from the maps caption
                    // through GetAvailableMapName.
                    if (strMapName == null || strMapName == string.Empty)
                    {
                        strMapName = CoreResources.String_WorkspaceNodeCaptionMaps;
                        strMapName = CommonToolkit.MapWrap.GetAvailableMapName(strMapName, false);
                    }
                    formMap = new FormMap(strMapName);
                    // If the currently active child window is in the normal state, the new map
                    // opens normal too; otherwise FormMap keeps its own default state.
                    if (Application.ActiveApplication.MainForm.FormManager.ActiveForm != null && (Application.ActiveApplication.MainForm.FormManager.
                        ActiveForm as Form).WindowState == FormWindowState.Normal)
                    {
                        (formMap as FormMap).WindowState = FormWindowState.Normal;
                    }
                    (formMap as FormMap).Show();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NewMap);
                }
                else
                {
                    // The found window is brought to the front even if it is not an IFormMap, in
                    // which case null is returned.
                    formNew.Activate();
                    if (formNew is IFormMap)
                    {
                        formMap = formNew as IFormMap;
                    }
                }

            }
            catch (Exception ex)
            {
                if (Application.ActiveApplication != null && Application.ActiveApplication.Output != null)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.NewMap);
                }
            }
            formMainForm.Cursor = Cursors.Default;
            return formMap;
        }

        internal _EventManager EventManager
        {
            get{ return m_eventManager;}
        }

        public override bool Initialize()
        {
            try
            {
                // Five subscriptions are made here and each is undone in ExitInstance; the weak
                // tree handlers are attached later, from MainForm_Loaded.
                Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);
                SuperMap.Desktop.UI.CommonToolkit.WorkspaceTreeDragDataEvent += new SuperMap.Desktop.UI.CommonToolkit.WorkspaceTreeDragDataEventHandler(_Toolkit_WorkspaceTreeDragDataEvent);
                CommonToolkit.NewWindowEvent += new CommonToolkit.NewWindowEventHandler(CommonToolkit_NewWindowEvent);
                CommonToolkit.BuildPyramidEvent += new CommonToolkit.BuildPyramidEventHandler(CommonToolkit_BuildPyramidEvent);
                (Application.ActiveApplication.MainForm as Form).MdiChildActivate += new EventHandler(_PluginMapView_MdiChildActivate);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Returns true even if a subscription threw; those made before the failure stay
            // attached.
            return true;
        }

        void _PluginMapView_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                // Null when the activated child is not a map; that null is still passed to the map
                // property panel and the layer container.
                IFormMap formMap = Application.ActiveForm as IFormMap;

                IDockBar dockBarMapProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlMapProperty)];
                if (dockBarMapProperty != null && dockBarMapProperty.Control != null)
                {
                    _ControlMapProperty controlMapProperty = dockBarMapProperty.Control as _ControlMapProperty;

                    controlMapProperty.FormMap = formMap;
                }
                _ControlLayerPropertyContainer.LayerPropertyContainer.InitializeByFormMap(formMap);
                // The layer dock bar is pointed at the shared layer container only when a map is
                // active, and only if it currently shows something else.
                if (formMap != null)
                {
                    IDockBar dockBarLayerProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlLayerPropertyDockBar)];
                    if (dockBarLayerProperty != null && dockBarLayerProperty.Control != null)
                    {
                        _ControlLayerPropertyDockBar controlLayerProperty = dockBarLayerProperty.Control as _ControlLayerPropertyDockBar;
                        if (controlLayerProperty != null && controlLayerProperty.UserControl != _ControlLayerPropertyContainer.LayerPropertyContainer)
                        {
                            controlLayerProperty.UserControl = _ControlLayerPropertyContainer.LayerPropertyContainer;
                        }
                    }

                }

                IDockBar dockBarThemeProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                if (dockBarThemeProperty != null && dockBarThemeProperty.Control != null)
                {
                    // The theme container follows the active window even when it is null; the
                    // Opened subscription and layer selection below apply only to a map.
                    _ThemePropertyContainer.ThemePropertyContainer.FormMap = formMap;
                    if (formMap != null)
                    {
                        formMap.MapControl.Map.Opened += new MapOpenedEventHandler(Map_Opened);
                        LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                        if (layersTree != null)
                        {
                            // A selected theme item is replaced by its parent node; if the node is
                            // then a layer node, its layer becomes the current theme layer.
                            // Example: selecting a theme item under layer A makes A the current
                            // theme layer.
                            TreeNode node = layersTree.SelectedNode;
                            if (node != null)
                            {
                                if (node is LayersTreeNodeThemeItem)
                                {
                                    node = node.Parent;
                                }
                                if (node is LayersTreeNodeLayer)
                                {
                                    _ThemePropertyContainer.ThemePropertyContainer.CurrentThemeLayer = (node as LayersTreeNodeLayer).Layer;
                                }
                            }
                        }

                        _ControlThemePropertyDockBar controlThemeProperty = dockBarThemeProperty.Control as _ControlThemePropertyDockBar;
                        // Swaps the dock bar's content only when it does not already show the
                        // shared theme container.
                        if (controlThemeProperty.UserControl != _ThemePropertyContainer.ThemePropertyContainer)
                        {
                            controlThemeProperty.UserControl = _ThemePropertyContainer.ThemePropertyContainer;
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
        /// Runs when a map in an activated window opens; it reuses the theme container currently in
        /// the dock bar, creating and installing a new one if the bar holds none, then applies the
        /// same theme-item-to-layer rule as the activation handler.
        /// </summary>
        void Map_Opened(object sender, MapOpenedEventArgs e)
        {
            try
            {
                IForm activeForm = Application.ActiveForm;

                IDockBar dockBarThemeProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                if (dockBarThemeProperty != null && dockBarThemeProperty.Control != null)
                {
                    _ControlThemePropertyDockBar controlThemeProperty = dockBarThemeProperty.Control as _ControlThemePropertyDockBar;
                    _ThemePropertyContainer themePropertyContainer = controlThemeProperty.UserControl as _ThemePropertyContainer;
                    if (themePropertyContainer == null)
                    {
                        themePropertyContainer = new _ThemePropertyContainer();
                        controlThemeProperty.UserControl = themePropertyContainer;
                    }
                    LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    TreeNode node = layersTree.SelectedNode;
                    if (node != null)
                    {
                        if (node is LayersTreeNodeThemeItem)
                        {
                            node = node.Parent;
                        }
                        if (node is LayersTreeNodeLayer)
                        {
                            themePropertyContainer.CurrentThemeLayer = (node as LayersTreeNodeLayer).Layer;
                        } 
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool ExitInstance()
        {
            // Removing with fresh delegate instances works because delegates compare equal when
            // their target and method match; the weak tree handlers from MainForm_Loaded are not
            // touched here.
            Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            SuperMap.Desktop.UI.CommonToolkit.WorkspaceTreeDragDataEvent -= new SuperMap.Desktop.UI.CommonToolkit.WorkspaceTreeDragDataEventHandler(_Toolkit_WorkspaceTreeDragDataEvent);
            CommonToolkit.NewWindowEvent -= new CommonToolkit.NewWindowEventHandler(CommonToolkit_NewWindowEvent);
            CommonToolkit.BuildPyramidEvent -= new CommonToolkit.BuildPyramidEventHandler(CommonToolkit_BuildPyramidEvent);
            (Application.ActiveApplication.MainForm as Form).MdiChildActivate -= new EventHandler(_PluginMapView_MdiChildActivate);
            return true;
        }

        internal _FormGridColorTable ControlGridColorTable
        {
            get
            {
                if (m_colorTableControl == null)
                {
                    m_colorTableControl = new _FormGridColorTable();
                }
                return m_colorTableControl;
            }
        }

        //界面初始化完成
        void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                //修改工作空间双击打开功能
                SuperMap.Desktop.UI.WorkspaceControlManager workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceManager != null && workspaceManager.WorkspaceTree != null)
                {
                    WeakTreeNodeMouseClickDelegate = new TreeNodeMouseClickEventHandler(WorkspaceTree_NodeMouseDoubleClick);
                    WeakKeyDelegate = new KeyEventHandler(WorkspaceTree_KeyDown);

                    // Drops any direct subscription of the same method before the wrapper is
                    // added; removing a handler that was never added has no effect.
                    workspaceManager.WorkspaceTree.NodeMouseDoubleClick -= new TreeNodeMouseClickEventHandler(WorkspaceTree_NodeMouseDoubleClick);
                    WeakTreeNodeMouseClickEventHandler weakMouseClickHandler = new WeakTreeNodeMouseClickEventHandler(WeakTreeNodeMouseClickDelegate);
                    // The lambda removes whatever handler it is given from NodeMouseDoubleClick
                    // and is handed to the wrapper as RemoveDelegateCode; the wrapper is then
                    // attached through its conversion to the event's delegate type.
                    weakMouseClickHandler.RemoveDelegateCode = weakEventHandler => workspaceManager.WorkspaceTree.NodeMouseDoubleClick -= weakEventHandler;
                    workspaceManager.WorkspaceTree.NodeMouseDoubleClick += (TreeNodeMouseClickEventHandler)weakMouseClickHandler;
                    // The same remove, wrap and attach sequence is repeated for KeyDown.
                    workspaceManager.WorkspaceTree.KeyDown -= new KeyEventHandler(WorkspaceTree_KeyDown);
                    WeakKeyEventHandler weakKeyHandler = new WeakKeyEventHandler(WeakKeyDelegate);
                    weakKeyHandler.RemoveDelegateCode = weakEventHandler => workspaceManager.WorkspaceTree.KeyDown -= weakEventHandler;
                    workspaceManager.WorkspaceTree.KeyDown += (KeyEventHandler)weakKeyHandler;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void WorkspaceTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // The hit area is the node's bounds widened 16 pixels to the left. Example: bounds
                // with Left 40 and Width 100 give a rectangle from x 24 to 140, so a left
                // double-click at x 30 still opens the selection.
                Rectangle rect = new Rectangle(e.Node.Bounds.Left - 16, e.Node.Bounds.Top, e.Node.Bounds.Width + 16, e.Node.Bounds.Height);
                if (e.Button == MouseButtons.Left && rect.Contains(e.Location))
                {
                    ShowWorkspaceManagerSelectedNodeWithMap();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void ShowWorkspaceManagerSelectedNodeWithMap()
        {
            try
            {
                WorkspaceControl workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                // Only the first selected node decides the branch; with no selection the index
                // throws and the catch below logs it, which the Enter handler avoids by checking
                // the count first.
                WorkspaceTreeNodeBase node = workspaceManager.SelectedNodes[0] as WorkspaceTreeNodeBase;
                // The first test holds when every bit of NodeType lies inside the Dataset mask;
                // the masked value then equals NodeType, so the second test only excludes Map.
                if ((node.NodeType & WorkspaceTreeNodeDataType.Dataset) == node.NodeType && (node.NodeType & WorkspaceTreeNodeDataType.Dataset) != WorkspaceTreeNodeDataType.Map)
                {
                    // Among the active datasets, the first one that is not tabular runs the map
                    // browser action once and ends the loop; tabular and null entries are skipped,
                    // so an all-tabular selection opens nothing.
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset != null && dataset.Type != DatasetType.Tabular)
                        {
                            IBaseItem ctrlActionMapBrowser = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMapBrowser)];
                            if (ctrlActionMapBrowser != null)
                            {
                                ctrlActionMapBrowser.CtrlAction.Run();
                            }
                            break;
                        }
                        else if (dataset != null)
                        {
                            if (dataset.Type == DatasetType.Tabular)
                            {
                                continue;
                            }
                        }
                    }
                }
                else if (node.NodeType == WorkspaceTreeNodeDataType.Maps)
                {
                    Form formMainForm = Application.ActiveApplication.MainForm as Form;
                    if (formMainForm != null)
                    {
                        List<string> listMapNames = new List<string>();
                        // Each selected node's text is taken as a map name, in selection order,
                        // and all of them are opened through ShowMap.
                        foreach (TreeNode nodeSelected in workspaceManager.SelectedNodes)
                        {
                            WorkspaceTreeNodeBase nodeSelectedBase = nodeSelected as WorkspaceTreeNodeBase;
                            listMapNames.Add(nodeSelectedBase.Text);
                        }
                        ShowMap(listMapNames.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void WorkspaceTree_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter opens the selection the same way a double-click does, but only when at
                // least one node is selected.
                if (e.KeyCode == Keys.Enter)
                {
                    WorkspaceControl workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                    if (workspaceManager.SelectedNodes.Length > 0)
                    {
                        ShowWorkspaceManagerSelectedNodeWithMap();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Counts datasets from the start until one is neither LINKTABLE nor Tabular, and returns
        /// true only if the count reaches the array length. Example: [Tabular, LINKTABLE] gives 2
        /// of 2, so true; an empty array gives 0 of 0, also true; any exception, such as one from a
        /// null entry, leaves false.
        /// </summary>
        private bool AllSelectedNodesAreTabularOrLinkTable()
        {
            bool isTablular = false;
            try
            {
                Dataset[] selectedDatasets = Application.ActiveDatasets;
                int count = 0;
                foreach (Dataset dataset in selectedDatasets)
                {
                    if (dataset.Type != DatasetType.LINKTABLE && dataset.Type != DatasetType.Tabular)
                    {
                        isTablular = false;
                        break;
                    }
                    count++;
                }
                if (count == selectedDatasets.Length)
                {
                    isTablular = true;
                }
            }
            catch
            {

            }
            return isTablular;
        }
    }
}
