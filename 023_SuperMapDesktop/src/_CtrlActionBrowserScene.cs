/*
 * Handles the browse-scene command by opening or reusing a 3D scene window and filling it with the
 * active datasets, the selected map, or the selected scenes from the workspace tree. The
 * parameterless Run picks a flat scene for a non-earth projection and a globe otherwise, then
 * calls the two-argument Run with the global new-window setting. After the scene step, that method
 * rebinds the sun manager panel to the active scene form. The constructor also hooks a toolkit
 * event, once across all instances; the event shows a recordset's dataset in a scene, selects its
 * records and centres the camera on their combined extent.
 */
using System;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;


namespace SuperMap.Desktop
{
    using System.Windows.Forms;
    using System.Drawing;
    using SuperMap.Desktop.Controls;

    /// <summary>
	/// 场景管理的CtrlAction
	/// </summary>
	internal class _CtrlActionBrowserScene : CtrlAction
	{
        /// <summary>
        /// Static, so only the first instance built with a caller attaches the handler, and later
        /// instances do not add it again.
        /// </summary>
        static bool m_bInited;
		/// <summary>
		/// 浏览场景的CtrlAction类的构造函数
		/// </summary>
        public _CtrlActionBrowserScene()
		{
		}

		/// <summary>
		/// 浏览场景的CtrlAction类的构造函数
		/// </summary>
		/// <param name="caller">CtrlAction的调用者</param>
		/// <param name="formClass">CtrlAction关联的FormClass</param>
        public _CtrlActionBrowserScene(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
            if (!m_bInited)
            {
                m_bInited = true;
                SuperMap.Desktop.UI.CommonToolkit.OpenRecordsetToFormSceneEvent += new SuperMap.Desktop.UI.CommonToolkit.OpenRecordsetToFormSceneEventHandler(_Toolkit_OpenRecordsetToFormSceneEvent);
            }
		}

        private void _Toolkit_OpenRecordsetToFormSceneEvent(object sender, SuperMap.Desktop.UI.CommonToolkit.OpenRecordsetToFormSceneEventArgs e)
        {
            try
            {
                // Only a recordset that has records is handled.
                if (e.SelectedRecordset != null && e.SelectedRecordset.RecordCount > 0)
                {
                    _PluginRealspaceView.ShowScene(string.Empty, 0);

                    FormScene formScene = Application.ActiveForm as FormScene;

                    if (formScene != null)
                    {
                        // After the dataset is added, the layer at index 0 is the one whose
                        // selection is filled with the recordset's record IDs below.
                        formScene.AddDatasettoScene(e.SelectedRecordset.Dataset, FunctionID.sceneBrowserScene);
                        SuperMap.Realspace.Layer3D layer = formScene.SceneControl.Scene.Layers[0];

                        if (layer != null && layer.Selection != null)
                        {
                            layer.Selection.Clear();

                            e.SelectedRecordset.MoveFirst();
                            Rectangle2D rectangle2D = Rectangle2D.Empty;
                            Geometry geometry;

                            // Example: records with bounds (0,0)-(10,10) and (20,0)-(30,10) give a
                            // union of (0,0)-(30,10), whose centre (15,5) becomes the camera
                            // longitude and latitude.
                            while (!e.SelectedRecordset.IsEOF)
                            {
                                geometry = e.SelectedRecordset.GetGeometry();

                                // The first geometry's bounds start the extent, and later bounds
                                // are merged into it.
                                if (rectangle2D == Rectangle2D.Empty)
                                {
                                    rectangle2D = geometry.Bounds;
                                }
                                else
                                {
                                    rectangle2D.Union(geometry.Bounds);
                                }

                                layer.Selection.Add(e.SelectedRecordset.GetID());
                                e.SelectedRecordset.MoveNext();
                            }

                            // Selected features get a pink fill with a red outline and marker.
                            SuperMap.Data.GeoStyle3D geoStyle3D = layer.Selection.Style;
                            geoStyle3D.FillForeColor = Color.Pink;
                            geoStyle3D.LineColor = Color.Red;
                            geoStyle3D.LineWidth = 1;
                            geoStyle3D.MarkerColor = Color.Red;

                            if (rectangle2D != Rectangle2D.Empty)
                            {
                                Realspace.Camera camera = formScene.SceneControl.Scene.Camera;
                                // Only longitude and latitude are changed; the other camera values
                                // are taken from the current camera and assigned back with it.
                                camera.Longitude = rectangle2D.Center.X;
                                camera.Latitude = rectangle2D.Center.Y;
                                formScene.SceneControl.Scene.Camera = camera;
                            }

                            formScene.SceneControl.Scene.Refresh();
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
		/// 浏览场景的响应函数
		/// </summary>
		public override void Run()
		{
            try
            {
                // A globe is the default; only a non-earth projection on the first active dataset
                // switches to a flat scene, and the other active datasets are not checked.
                SceneType sceneType = SceneType.Globe;

                Dataset[] activeDatasets = Application.ActiveDatasets;

                if (activeDatasets != null && activeDatasets.Length > 0)
                {
                    Dataset ds = activeDatasets[0];

                    if (ds.PrjCoordSys != null && ds.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
                    {
                        sceneType = SceneType.Flat;
                    }
                }

                this.Run(GlobalParameters.AutoNewWindow, sceneType);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}

        /// <summary>
        /// 浏览场景的响应函数
        /// </summary>
        public void Run(bool bNewWindow, SceneType bNewSceneType)
        {
        
            //先记录一下,以备出现异常！
            FunctionID functionID = FunctionID.none;

            try
            {
                SceneType sceneType = bNewSceneType;

                Dataset[] activeDatasets = Application.ActiveDatasets;

                if (activeDatasets != null && activeDatasets.Length > 0)
                {
                    FormScene formScene = null;

                    // When a new window is requested, a scene is always opened; otherwise the
                    // active scene form is reused, and a scene is opened only if the active form
                    // is not one.
                    if (bNewWindow)
                    {
                        formScene = _PluginRealspaceView.ShowScene(string.Empty, sceneType, 1) as FormScene;
                    }
                    else
                    {
                        formScene = Application.ActiveForm as FormScene;

                        if (formScene == null)
                        {
                            _PluginRealspaceView.ShowScene(string.Empty,sceneType, 0);  
                            formScene = Application.ActiveForm as FormScene;
                        }
                    }

                    if (formScene != null)
                    {
                        //为统计埋点
                        functionID = FunctionID.sceneBrowserScene;
                        formScene.AddDatasetsToScene(functionID);
                    }
                }
                else
                {
                    // Without active datasets, the first selected workspace tree node decides the
                    // path: nothing selected, or a node that is neither a map nor a scene, opens
                    // an empty scene; a map is added to a scene; scenes are opened by name.
                    SuperMap.UI.WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                    IFormMain activeForm = Application.ActiveApplication.MainForm;

                    SuperMap.UI.WorkspaceTreeNodeBase workspaceTreeNode = null;

                    if (workspaceControl.SelectedNodes.Length > 0)
                    {
                        workspaceTreeNode = workspaceControl.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    }
                    if ((workspaceControl.SelectedNodes.Length == 0) || (((workspaceTreeNode.NodeType != WorkspaceTreeNodeDataType.Map) && (workspaceTreeNode.NodeType != WorkspaceTreeNodeDataType.Scene))))
                    {
                        //打开空场景窗口
                        _PluginRealspaceView.ShowScene(string.Empty, sceneType, 1);
                    }
                    else if (workspaceTreeNode.NodeType == WorkspaceTreeNodeDataType.Map)
                    {
                        // When a new window is requested, a globe scene is opened first; otherwise
                        // one is opened below only if the active form is not already a scene.
                        if (bNewWindow)
                        {
                            //如果选中地图，打开新的场景窗口
                            _PluginRealspaceView.ShowScene(string.Empty, SceneType.Globe, 1);
                        }

                        FormScene formScene = Application.ActiveForm as FormScene;

                        if (formScene == null)
                        {
                            //如果选中地图且没有打开的场景窗口，打开新的场景窗口
                            _PluginRealspaceView.ShowScene(string.Empty, SceneType.Globe, 1);
                            formScene = Application.ActiveForm as FormScene;
                        }

                        //为统计埋点
                        functionID = FunctionID.sceneBrowserMap;

                        //执行添加Map的相关操作
                        formScene.AddMaptoScene(functionID);
                    }
                    else if (workspaceTreeNode.NodeType == WorkspaceTreeNodeDataType.Scene)
                    {
                        //遍历所有选中的场景节点
                        foreach (TreeNode treeNode in workspaceControl.SelectedNodes)
                        {
                            SuperMap.UI.WorkspaceTreeNodeBase treeNodeItem = (SuperMap.UI.WorkspaceTreeNodeBase)treeNode;
                            // Other node types in a mixed selection are skipped.
                            if (treeNodeItem.NodeType == WorkspaceTreeNodeDataType.Scene)
                            {
                                _PluginRealspaceView.ShowScene(treeNodeItem.Text, 1);
                            }
                        }
                    }
                }
                                
                //场景视点切换后，需更新太阳光控件显隐状态！
                //先获取前场景
                FormScene formSc = Application.ActiveForm as FormScene;

                //获取太阳光控件容器对象
                IDockBar sunManagerDockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlSunManagerContainer)];

                // This runs on every path, so the panel follows whatever form is active now; if
                // that form is not a scene, formSc is null and the sun is reported as hidden.
                if (sunManagerDockBar != null && sunManagerDockBar.Control != null)
                {
                    _ControlSunManagerContainer sunManagerContainer = sunManagerDockBar.Control as _ControlSunManagerContainer;

                    if (sunManagerContainer != null && sunManagerContainer.ControlSceneSunManager != null)
                    {
                        //更新太阳光容器关联的场景
                        sunManagerContainer.FormScene = formSc;

                        //获取太阳光的显隐状态
                        bool isSunVisible = false;

                        if (formSc != null && formSc.SceneControl.Scene.Sun !=null)
                        {
                            isSunVisible = formSc.SceneControl.Scene.Sun.IsVisible;
                        }

                        //更新太阳光控件
                        sunManagerContainer.ControlSceneSunManager.UpdateControl(isSunVisible);
                    }
                }
            }
            catch (Exception e)
            {
                // functionID records the path reached, so the log ties the exception to the
                // dataset or map step, or to none if the failure came earlier.
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, functionID);
            }
        }

        /// <summary>
        /// Enable属性的获取函数
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;

                // True whenever reading the main form does not throw; the value read is not
                // otherwise used.
                enable = true;
            }
            catch
            { }
            return enable;
        }
	}
}
