/*
 * Connects 3D scene windows to the desktop shell. Initialize subscribes to main-form load, MDI
 * type changes, MDI child activation, workspace-tree drag and new-window events, and ExitInstance
 * removes those same subscriptions. Scenes are opened through ShowScene from drags, from
 * new-window requests, and from a double-click or Enter on a workspace-tree scene node. ShowScene
 * reuses an open window with the same title, or else creates a FormScene, sets its initial view
 * and links the sun manager dock bar. When an MDI child becomes active, the active scene, or null,
 * is handed to the scene, OSGB, layer and theme property dock bars. The class also raises a static
 * Feature3DsDeleted event and offers static conversions between color tables, grid values and
 * ColorDictionary.
 */
extern alias MapView;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using _ControlThemePropertyDockBar = MapView::SuperMap.Desktop._ControlThemePropertyDockBar;

namespace SuperMap.Desktop
{
    internal class _PluginRealspaceView : Plugin
    {
        #region  3维数据成功删除之后的事件
        /// <summary>
        /// Carries the layer whose 3D features were deleted; the layer can be replaced after
        /// construction.
        /// </summary>
        internal class Feature3DsDeletedEventArgs : EventArgs
        {
            private Layer3D m_layer3D;
            public Feature3DsDeletedEventArgs(Layer3D layer)
            {
                m_layer3D = layer;
            }

            public Layer3D Layer3D
            {
                get { return m_layer3D; }
                set { m_layer3D = value; }
            }
        }
        internal delegate void Feature3DsDeletedHandler(object sender, Feature3DsDeletedEventArgs e);

        /// <summary>
        /// This is the static backing delegate for Feature3DsDeleted, so subscribers are shared
        /// across all plugin instances.
        /// </summary>
        private static Feature3DsDeletedHandler Feature3DsDeletedEvent;
        internal static event Feature3DsDeletedHandler Feature3DsDeleted
        {
            // Lock-free add: take a snapshot, combine it with the new handler, and let
            // CompareExchange store the result only if the field still equals the snapshot.
            // Otherwise the loop retries with the newer value, so two threads adding at once don't
            // lose a subscriber.
            add
            {
                Feature3DsDeletedHandler handler = Feature3DsDeletedEvent;
                Feature3DsDeletedHandler comparand;
                do
                {
                    comparand = handler;
                    Feature3DsDeletedHandler combined = (Feature3DsDeletedHandler)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange<Feature3DsDeletedHandler>(ref Feature3DsDeletedEvent, combined, comparand);
                }
                while (handler != comparand);
            }
            // Same compare-exchange loop as add, using Delegate.Remove; removing a handler that
            // was never added leaves the list as it was.
            remove
            {
                Feature3DsDeletedHandler handler = Feature3DsDeletedEvent;
                Feature3DsDeletedHandler comparand;
                do
                {
                    comparand = handler;
                    Feature3DsDeletedHandler removed = (Feature3DsDeletedHandler)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<Feature3DsDeletedHandler>(ref Feature3DsDeletedEvent, removed, comparand);
                }
                while (handler != comparand);
            }
        }

        /// <summary>
        /// Raises the event with a null sender, so handlers must take the layer from the arguments.
        /// With no subscribers nothing happens.
        /// </summary>
        internal static void OnFeature3DsDeleted(Layer3D layer3D)
        {
            if (Feature3DsDeletedEvent != null)
            {
                Feature3DsDeletedEvent(null, new Feature3DsDeletedEventArgs(layer3D));
            }
        }
        #endregion

        /// <summary>
        /// Building the plugin throws LicenseException whenever IsDesktop returns false, so the
        /// plugin cannot load in that case.
        /// </summary>
        public _PluginRealspaceView(PluginInfo pluginInfo)
            : base(pluginInfo)
        {
            if (!CommonToolkit.ApplicationInfoWrap.IsDesktop())
            {
                throw new LicenseException(typeof(Application));
            }
        }

        #region WorkspaceTreeDrag
        /// <summary>
        /// 通用的拖拽处理方法
        /// 之所以订阅这个事件，是因为预备后续的3维场景可能存在另外的拖拽对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _Toolkit_WorkspaceTreeDragDataEvent(object sender, Desktop.UI.CommonToolkit.WorkspaceTreeDragDataEventArgs e)
        {
            try
            {
                // Only scene drags are handled. The payload is a list of scene names, and each is
                // opened in turn with isNew 0, so dragging three scenes opens or activates three
                // windows. A payload that isn't a List<string> throws inside the loop, and the
                // catch logs it.
                if (e.WorkspaceTreeDragData.DataType == WorkspaceTreeNodeDataType.Scene)
                {
                    List<string> nodeNames = e.WorkspaceTreeDragData.Data as List<string>;
                    for (int i = 0; i < nodeNames.Count; ++i)
                    {
                        ShowScene(nodeNames[i], 0);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region NewWindow相关

        /// <summary>
        /// Answers a scene new-window request by returning the created form in e.NewForm. A
        /// SceneType parameter selects the typed overload; anything else uses the untyped one. Both
        /// pass an empty name and isNew 1.
        /// </summary>
        private void _Toolkit_NewWindowEvent(object sender, CommonToolkit.NewWindowEventArgs e)
        {
            try
            {
                if (e.NewWindowType == NewWindowType.WindowType_Scene)
                {
                    if (e.Param is SceneType)
                    {
                        e.NewForm = ShowScene(String.Empty, (SceneType)e.Param, 1) as Form;
                    }
                    else
                    {
                        e.NewForm = ShowScene(String.Empty, 1) as Form;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示三维场景或者新建场景
        /// </summary>
        /// <param name="sceneName">三维场景名称，为空时创建三维场景</param>
        /// <param name="isNew">为1时新建场景，为0时打开场景</param>
        /// <returns></returns>
        internal static IFormScene ShowScene(string sceneName, int isNew)
        {

            // Any isNew other than 0 or 1 leaves functionID at 0, and that 0 is still reported to
            // the run, start and success tracking.
            FunctionID functionID = 0;
            if (isNew == 1)
            {
                functionID = FunctionID.NewScene;
            }
            else if(isNew == 0)
            {
                functionID = FunctionID.OpenScene;
            }

            // Run and start are recorded before the work. Success is recorded only if the try
            // block finishes; a failure is logged under the same function ID.
            Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);
            Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);

            IFormScene formScene = null;
            Form mainForm = (Application.ActiveApplication.MainForm) as Form;
            // The cursor is reset after the try/catch, so a caught failure still restores the
            // default cursor.
            mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                // A window already titled with this scene name is activated rather than opening a
                // second copy.
                Form existForm = _Toolkit.GetFormByTitle(sceneName, NewWindowType.WindowType_Scene);
                if (existForm == null)
                {
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    // The form is shown first and then set to 800x600 in the normal window state.
                    FormScene tempForm = new FormScene(sceneName);
                    tempForm.Show();
                    tempForm.Size = new Size(800, 600);
                    tempForm.WindowState = FormWindowState.Normal;
                    formScene = tempForm;

                    // Only a new scene (empty name) or a name absent from the workspace gets the
                    // default camera _XMLTag.g_Camera; a saved scene keeps its own.
                    if (sceneName == String.Empty || workspace.Scenes.IndexOf(sceneName) < 0)
                    {
                        tempForm.SceneControl.Scene.Camera = _XMLTag.g_Camera;
                    }
                    // The sun manager dock bar, when present, is pointed at the new form and
                    // updated with the new scene's sun visibility.
                    IDockBar sunManagerDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlSunManagerContainer)];
                    if (sunManagerDockBar != null)
                    {
                        _ControlSunManagerContainer sunManagerDockbarContainer = sunManagerDockBar.Control as _ControlSunManagerContainer;
                        if (sunManagerDockbarContainer != null)
                        {
                            sunManagerDockbarContainer.FormScene = tempForm;
                            if (sunManagerDockbarContainer.ControlSceneSunManager != null)
                            {
                                sunManagerDockbarContainer.ControlSceneSunManager.UpdateControl(tempForm.SceneControl.Scene.Sun.IsVisible);
                            }
                        }
                    }

                }
                else
                {
                    existForm.Activate();
                    formScene = existForm as IFormScene;
                }
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);
            }
            catch (Exception err)
            {
                Application.ActiveApplication.Output.Output(err, InfoType.Exception, functionID);
            }
            mainForm.Cursor = Cursors.Default;
            // This is null when creation failed before formScene was set.
            return formScene;
        }

        /// <summary>
        /// 显示三维场景或者新建场景
        /// </summary>
        /// <param name="sceneName">三维场景名称，为空时创建三维场景</param>
        /// <returns></returns>
        internal static IFormScene ShowScene(string sceneName, SceneType type, int isNew)
        {

            // Same flow as the untyped overload, except the FormScene is created with the given
            // scene type and the initial view depends on that type.
            FunctionID functionID = 0;
            if (isNew == 1)
            {
                functionID = FunctionID.NewScene;
            }
            else if(isNew == 0)
            {
                functionID = FunctionID.OpenScene;
            }

            Application.ActiveApplication.UserInfoManage.FunctionRun(functionID);
            Application.ActiveApplication.UserInfoManage.FunctionStart(functionID);

            IFormScene formScene = null;
            Form mainForm = (Application.ActiveApplication.MainForm) as Form;
            mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                Form existForm = _Toolkit.GetFormByTitle(sceneName, NewWindowType.WindowType_Scene);
                if (existForm == null)
                {
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    FormScene tempForm = new FormScene(sceneName, type);
                    tempForm.Show();
                    tempForm.Size = new Size(800, 600);
                    tempForm.WindowState = FormWindowState.Normal;
                    formScene = tempForm;

                    if (sceneName == String.Empty || workspace.Scenes.IndexOf(sceneName) < 0)
                    {
                        // A Globe scene gets the default camera. Any other type is fitted to the
                        // union of its dataset layers' bounds; with no dataset layers the default
                        // Rectangle2D is passed as is.
                        if (tempForm.SceneControl.Scene.Type == SuperMap.Realspace.SceneType.Globe)
                        {
                            tempForm.SceneControl.Scene.Camera = _XMLTag.g_Camera;
                        }
                        else
                        {
                            Rectangle2D r2d = new Rectangle2D();
                            foreach (Layer3D layer3d in tempForm.SceneControl.Scene.Layers)
                            {
                                if (layer3d.Type == Layer3DType.Dataset)
                                {
                                    r2d.Union(((layer3d as Layer3DDataset) as Layer3DDataset).Bounds);
                                }
                            }
                            tempForm.SceneControl.Scene.EnsureVisible(r2d);
                        }
                    }
                    IDockBar sunManagerDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlSunManagerContainer)];
                    // Unlike the untyped overload, this one also requires a non-null dock bar
                    // control and a non-null Sun before updating.
                    if (sunManagerDockBar != null && sunManagerDockBar.Control != null)
                    {
                        _ControlSunManagerContainer sunManagerDockbarContainer = sunManagerDockBar.Control as _ControlSunManagerContainer;
                        sunManagerDockbarContainer.FormScene = tempForm;
                        if (sunManagerDockbarContainer.ControlSceneSunManager != null && tempForm.SceneControl.Scene.Sun != null)
                        {
                            sunManagerDockbarContainer.ControlSceneSunManager.UpdateControl(tempForm.SceneControl.Scene.Sun.IsVisible);
                        }
                    }
                }
                else
                {
                    existForm.Activate();
                    formScene = existForm as IFormScene;
                }
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(functionID);
            }
            catch (Exception err)
            {
                Application.ActiveApplication.Output.Output(err, InfoType.Exception, functionID);
            }
            mainForm.Cursor = Cursors.Default;
            return formScene;
        }
        #endregion

        /// <summary>
        /// 初始化实例
        /// </summary>
        public override bool Initialize()
        {
            try
            {
                // The workspace-tree mouse and key handlers aren't attached here; they are wired
                // in MainForm_Loaded once the main form has loaded.
                Application.ActiveApplication.MainForm.Loaded += new EventHandler(MainForm_Loaded);
                (Application.ActiveApplication.MainForm as FormBase).MdiFormTypeChanging += new MdiFormTypeChangingHandler(_PluginRealspaceView_MdiFormTypeChanging);
                (Application.ActiveApplication.MainForm as FormBase).MdiFormTypeChanged += new MdiFormTypeChangedHandler(_PluginRealspaceView_MdiFormTypeChanged);
                //关联MdiChildActivate事件
                (Application.ActiveApplication.MainForm as Form).MdiChildActivate += new EventHandler(_PluginRealspaceView_MdiChildActivate);
                UI.CommonToolkit.WorkspaceTreeDragDataEvent += new UI.CommonToolkit.WorkspaceTreeDragDataEventHandler(_Toolkit_WorkspaceTreeDragDataEvent);
                CommonToolkit.NewWindowEvent += new CommonToolkit.NewWindowEventHandler(_Toolkit_NewWindowEvent);
            }
            catch (Exception err)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
            // Returns true even when a subscription throws; the error is only logged.
            return true;
        }

        private void _PluginRealspaceView_MdiFormTypeChanged(object sender, MdiFormTypeChangedEvenArgs e)
        {
            try
            {
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.Docking);
            }
        }
        private void _PluginRealspaceView_MdiFormTypeChanging(object sender, MdiFormTypeChangingEvenArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on every MDI child switch. When the active child isn't a scene, formScene is null,
        /// and that null is passed on to the scene property, OSGB and layer containers.
        /// </summary>
        private void _PluginRealspaceView_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;

                IDockBar dockbarSceneProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlSceneProperty)];
                if (dockbarSceneProperty != null && dockbarSceneProperty.Control != null)
                {
                    _ControlSceneProperty controlSceneProperty = dockbarSceneProperty.Control as _ControlSceneProperty;
                    controlSceneProperty.FormScene = formScene;
                }
                IDockBar dockbarOSGBManager = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlOSGBManager)];
                if (dockbarOSGBManager != null)
                {
                    // The OSGB dock bar is built before its control is read, then initialized from
                    // the scene and given it.
                    dockbarOSGBManager.Build();
                    _ControlOSGBManager controlOSGBManager = dockbarOSGBManager.Control as _ControlOSGBManager;
                    if (controlOSGBManager != null)
                    {
                        controlOSGBManager.InitializeByFormScene(formScene);
                        controlOSGBManager.FormScene = formScene;
                    }
                }

                // The shared Layer3D property container is re-pointed at the active scene before
                // the layer dock bar is updated.
                _ControlLayer3DPropertyContainer.Layer3DPropertyContainer.InitializeByFormScene(formScene);
                if (formScene != null)
                {
                    // The layer property dock bar gets the shared Layer3D container only for a
                    // scene window. The container is assigned only when it differs from the
                    // current one.
                    dockbarSceneProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlLayerPropertyDockBar)];
                    dockbarSceneProperty.Build();
                    if ((dockbarSceneProperty != null) && (dockbarSceneProperty.Control != null))
                    {
                        _ControlLayerPropertyDockBar sceneProperty = dockbarSceneProperty.Control as _ControlLayerPropertyDockBar;
                        if (sceneProperty != null && _ControlLayer3DPropertyContainer.Layer3DPropertyContainer != sceneProperty.UserControl)
                        {
                            sceneProperty.UserControl = _ControlLayer3DPropertyContainer.Layer3DPropertyContainer;
                        }
                    }
                }

                // This is the theme property dock bar type imported through the MapView alias.
                dockbarSceneProperty = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
                if (dockbarSceneProperty != null && dockbarSceneProperty.Control != null)
                {
                    _Theme3DPropertyContainer.Theme3DPropertyContainer.SetFormScene(formScene);
                    if(formScene != null)
                    {
                        SuperMap.UI.Layer3DsTree tree = (formScene as FormScene).Layer3DsTree;
                        if(tree != null && tree.SelectedNode != null)
                        {
                            TreeNode node = tree.SelectedNode;
                            // A selected theme item stands for its parent layer, so a theme node
                            // and its layer node give the same CurrentThemeLayer.
                            if(node is Layer3DsTreeNodeTheme3DItem)
                            {
                                node = node.Parent;
                            }

                            if(node is Layer3DsTreeNodeLayer3D)
                            {
                                // The check and the cast both use Layer3DsTreeNodeLayer3D, so
                                // the as-cast is not null here.
                                _Theme3DPropertyContainer.Theme3DPropertyContainer.CurrentThemeLayer = (node as Layer3DsTreeNodeLayer3D).Layer3D;
                            }
                        }
                        // The theme dock bar's user control is replaced only when it isn't already
                        // the shared theme container.
                        _ControlThemePropertyDockBar theme = (dockbarSceneProperty.Control as _ControlThemePropertyDockBar);
                        if (theme.UserControl != _Theme3DPropertyContainer.Theme3DPropertyContainer)
                        {
                            theme.UserControl = _Theme3DPropertyContainer.Theme3DPropertyContainer;
                        }
                    }
                }

            }
            catch (Exception error)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }
        #region IPlugin 成员

        /// <summary>
        /// The default configuration comes from the plugin's resources.
        /// </summary>
        public override string GetDefaultConfigString()
        {
            return RealspaceViewResources.SuperMap_Desktop_RealspaceView;
        }

        #endregion
        /// <summary>
        /// The workspace tree must exist before handlers can attach, so they are added here. Each
        /// handler first removes any direct subscription of the method. The method's delegate is
        /// then kept in a field and wrapped, and the tree subscribes to the wrapper.
        /// RemoveDelegateCode gives that wrapper a lambda that unsubscribes it from the tree.
        /// </summary>
        private void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                //工作空间管理器和工作空间树
                WorkspaceControlManager mgr = UI.CommonToolkit.GetWorkspaceManager();
                // Without a workspace manager or tree, neither the double-click nor the Enter
                // handler is attached.
                if (mgr == null || mgr.WorkspaceTree == null)
                {
                    return;
                }
                //鼠标双击打开工作空间树
                mgr.WorkspaceTree.MouseDoubleClick -= WorkspaceTree_MouseDoubleClick;
                WeakMouseDelegate = new MouseEventHandler(this.WorkspaceTree_MouseDoubleClick);
                WeakMouseEventHandler weakMouseEventHandler = new WeakMouseEventHandler(WeakMouseDelegate);
                weakMouseEventHandler.RemoveDelegateCode = weakEventHandler => mgr.WorkspaceTree.MouseDoubleClick -= weakEventHandler;
                mgr.WorkspaceTree.MouseDoubleClick += weakMouseEventHandler;
                //工作空间树回车打开对应场景
                mgr.WorkspaceTree.KeyDown -= WorkspaceTree_KeyDown;
                WeakKeyDelegate = new KeyEventHandler(this.WorkspaceTree_KeyDown);
                WeakKeyEventHandler weakKeyEventHandler = new WeakKeyEventHandler(WeakKeyDelegate);
                weakKeyEventHandler.RemoveDelegateCode = weakEventHandler => mgr.WorkspaceTree.KeyDown -= weakEventHandler;
                mgr.WorkspaceTree.KeyDown += weakKeyEventHandler;
            }
            catch(Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Holds the wrapped double-click delegate so the plugin keeps a reference to it.
        /// </summary>
        MouseEventHandler WeakMouseDelegate;
        /// <summary>
        /// 双击工作空间树节点,若双击的是三维场景则打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkspaceTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                WorkspaceTree wst = sender as WorkspaceTree;
                // Only a left-button double-click with a selection opens anything, and only the
                // first selected node is used.
                if (e.Button == MouseButtons.Left && wst.SelectedNodes.Length > 0)//单击左键并同时选中了结点
                {
                    WorkspaceTreeNodeBase selectedNode = wst.SelectedNodes[0] as WorkspaceTreeNodeBase;//当前只存在一个节点
                    // NodeType is tested as a flag set, so a node opens only when every Scene bit
                    // is present.
                    if (((selectedNode.NodeType) & WorkspaceTreeNodeDataType.Scene) == WorkspaceTreeNodeDataType.Scene)
                    {
                        // The node's text is the scene name, which ShowScene matches against
                        // window titles and workspace scenes.
                        ShowScene((selectedNode as TreeNode).Text, 0);
                    }
                }
            }
            catch(Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
        }

        private void WorkspaceTree_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Unlike the double-click handler, this reads the selection from the workspace
                // manager, not from the sender.
                WorkspaceControl workspaceControl = UI.CommonToolkit.GetWorkspaceManager();
               
                // Only Return with a selection acts, again on the first selected node.
                if (e.KeyCode == Keys.Return && workspaceControl.SelectedNodes.Length > 0)//单击回车同时选中了结点
                {
                    WorkspaceTreeNodeBase selectedNode = workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;//当前只存在一个节点
                    if (((selectedNode.NodeType) & WorkspaceTreeNodeDataType.Scene) == WorkspaceTreeNodeDataType.Scene)
                    {
                        ShowScene((selectedNode as TreeNode).Text, 0);
                    }
                }
            }
            catch (Exception err)
            {
                Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Holds the wrapped KeyDown delegate, as WeakMouseDelegate does for double-clicks.
        /// </summary>
        KeyEventHandler WeakKeyDelegate;
        /// <summary>
        /// 退出插件
        /// </summary>
        /// <returns></returns>
        public override bool ExitInstance()
        {
            (Application.ActiveApplication.MainForm as FormBase).MdiFormTypeChanging -= new MdiFormTypeChangingHandler(_PluginRealspaceView_MdiFormTypeChanging);
            (Application.ActiveApplication.MainForm as FormBase).MdiFormTypeChanged -= new MdiFormTypeChangedHandler(_PluginRealspaceView_MdiFormTypeChanged);
            //关联MdiChildActivate事件
            (Application.ActiveApplication.MainForm as Form).MdiChildActivate -= new EventHandler(_PluginRealspaceView_MdiChildActivate);
            // Removing with a new delegate instance works because delegate equality compares
            // target and method.
            UI.CommonToolkit.WorkspaceTreeDragDataEvent -= new UI.CommonToolkit.WorkspaceTreeDragDataEventHandler(_Toolkit_WorkspaceTreeDragDataEvent);
            CommonToolkit.NewWindowEvent -= new CommonToolkit.NewWindowEventHandler(_Toolkit_NewWindowEvent);
            Application.ActiveApplication.MainForm.Loaded -= new EventHandler(MainForm_Loaded);
            // Always reports a successful exit.
            return true;
        }
        #region 转换方法
        /// <summary>
        /// 颜色配置与栅格颜色表转换
        /// </summary>
        /// <param name="colorTable"></param>
        /// <param name="gridValueTable"></param>
        /// <returns></returns>
        internal static ColorDictionary ToColorDictionary(SuperMap.Data.Colors colorTable, List<double> gridValueTable)
        {
            // Pairs colors with grid values by index, and only when both counts are equal;
            // otherwise an empty dictionary is returned. A repeated grid value is assigned again
            // by the later index.
            ColorDictionary colorset = new ColorDictionary();

            try
            {
                if (colorTable.Count == gridValueTable.Count)
                {
                    for (int i = 0; i < colorTable.Count; i++)
                    {
                        colorset[gridValueTable[i]] = colorTable[i];
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and whatever entries were set so far are returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return colorset;
        }

        /// <summary>
        /// 颜色配置与栅格最大最小值及colorTable之间的转换
        /// </summary>
        /// <param name="minGridValue"></param>
        /// <param name="maxGridValue"></param>
        /// <param name="colorTable"></param>
        /// <param name="gridValueTable"></param>
        /// <returns></returns>
        internal static ColorDictionary ToColorDictionary(double minGridValue, double maxGridValue, Colors colorTable, List<double> gridValueTable)
        {
            // At least two colors are needed; a null table or a single color gives an empty
            // dictionary.
            ColorDictionary colorset = new ColorDictionary();

            try
            {
                if (colorTable != null && colorTable.Count > 1)
                {
                    if (gridValueTable == null || gridValueTable.Count == 0)
                    {
                        // Without grid values, the colors are spaced evenly from min to max: min
                        // 0, max 100 and 5 colors give keys 0, 25, 50, 75 and 100.
                        for (int i = 0; i < colorTable.Count; i++)
                        {
                            double value = minGridValue + ((maxGridValue - minGridValue) / (colorTable.Count - 1)) * i;
                            colorset[value] = colorTable[i];
                        }
                    }
                    else
                    {
                        // With grid values, the first color is anchored at both the minimum and
                        // the first table value, and the last color at both the last table value
                        // and the maximum. With only two colors the middle loop is skipped and
                        // just these four anchors remain.
                        colorset[minGridValue] = colorTable[0];
                        colorset[gridValueTable[0]] = colorTable[0];

                        for (int i = 1; i < colorTable.Count - 1; i++)
                        {
                            // Middle colors are spread over the table range, e.g. table 10..50
                            // with 4 colors: color 1 at about 23.3, color 2 at about 36.7.
                            double value = gridValueTable[0] + ((gridValueTable[gridValueTable.Count - 1] - gridValueTable[0]) / (colorTable.Count - 1)) * i;
                            colorset[value] = colorTable[i];
                        }

                        // If the last table value equals maxGridValue, both lines write the same
                        // key with the same color.
                        colorset[gridValueTable[gridValueTable.Count - 1]] = colorTable[colorTable.Count - 1];
                        colorset[maxGridValue] = colorTable[colorTable.Count - 1];
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return colorset;
        }

        /// <summary>
        /// 将栅格颜色表转换为颜色配置和栅格值
        /// </summary>
        /// <param name="colorValues"></param>
        /// <param name="colors"></param>
        /// <param name="grids"></param>
        internal static void ToColorsAndGrids(ColorValueCollection colorValues, out Colors colors, out List<double> grids)
        {
            // Splits the collection in order, so colors[i] always matches grids[i] and the counts
            // agree, as the index-pairing ToColorDictionary requires. An empty collection gives
            // empty outputs.
            colors = new Colors();
            grids = new List<double>();

            for (int i = 0; i < colorValues.Count; i++)
            {
                ColorValue colorValue = colorValues[i];

                colors.Add(colorValue.Color);
                grids.Add(colorValue.Value);
            }
        }

        #endregion
    }
}
