/*
 * Adds the selected workspace datasets to the active scene window by handing the work to the
 * browse-scene action. Run calls that action with a Globe scene type, and only when that action
 * reports itself enabled. Enable requires an active scene form, at least one open scene form, and
 * a selection whose first node is a dataset or a terrain datasource. Each selected dataset is then
 * checked against file type, projection and scene type.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 添加数据集到当前场景窗口
    /// </summary>
    class _CtrlActionCurrentSceneWindowDataset : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionCurrentSceneWindowDataset()
        {
        }

        /// <summary>
        /// Delegates to the browse-scene action with the scene window's globe type, and does so only when that
        /// action is currently enabled.
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                IBaseItem item = mainForm.RibbonManager[typeof(_CtrlActionBrowserScene)];
                // The browse-scene action's own Enable is checked first, so Run does nothing when
                // that action is unavailable.
                if (item.CtrlAction.Enable())
                {
                    (item.CtrlAction as _CtrlActionBrowserScene).Run(false, Realspace.SceneType.Globe);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                return;
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                IFormMain mainForm = Application.ActiveApplication.MainForm;
                FormScene scene = Application.ActiveForm as FormScene;
                if (scene != null)
                {
                    int count = 0;
                    // Counts the scene forms open in the main form's form manager.
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager[i] is FormScene)
                        {
                            count++;
                        }
                    }
                    if (workspaceControl.SelectedNodes.Length > 0)
                    {
                        // 数据源节点没有选中 or 当前场景无窗口 
                        WorkspaceTreeNodeBase info = workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;
                        // Because && binds tighter than ||, this disables the action when no scene
                        // form exists. It also disables it when the first node has no Dataset flag
                        // and is not a terrain datasource. For example, a selected datasource node
                        // with no scene forms open gives false.
                        if (count == 0 || workspaceControl.SelectedNodes.Length < 1 ||
                            (info.NodeType & WorkspaceTreeNodeDataType.Dataset) == 0 &&
                            info.NodeType != WorkspaceTreeNodeDataType.TerrainDatasource)
                        {
                            enable = false;
                        }
                        else if (count != 0 && workspaceControl.SelectedNodes.Length > 0)
                        {
                            // （1）选中的是数据子节点
                            if ((info.NodeType & WorkspaceTreeNodeDataType.Dataset) != 0)
                            {
                                // Goes through the selected datasets in order. A rejected dataset
                                // ends the loop with false. The first dataset that passes and is
                                // not a tabular, topology tabular, network tabular, LINEMTABLURA
                                // or network model type ends it with true. If every dataset is one
                                // of those types, the action stays disabled.
                                for (int i = 0; i < workspaceControl.SelectedNodes.Length; i++)
                                {
                                    info = workspaceControl.SelectedNodes[i] as WorkspaceTreeNodeBase;
                                    Dataset dataset = info.GetData() as Dataset;
                                    Datasource datasource = dataset.Datasource;
                                    string fileName = datasource.ConnectionInfo.Server;
                                    string tag = string.Empty;
                                    // The extension is taken only from a non-empty server path.
                                    // Otherwise the tag stays empty and the TIFF check is skipped.
                                    if (fileName != null && !fileName.Equals(string.Empty))
                                    {
                                        tag = System.IO.Path.GetExtension(fileName);
                                    }
                                    // 不支持加载tiff影像文件
                                    if (datasource.EngineType == EngineType.ImagePlugins && datasource.IsReadOnly && !tag.Equals(string.Empty))
                                    {
                                        // Matches .tif or .tiff in any letter case, for read-only
                                        // image-plugin datasources only.
                                        if (string.Compare(tag, ".tif", true) == 0 || string.Compare(tag, ".tiff", true) == 0)
                                        {
                                            enable = false;
                                            break;
                                        }
                                    }

                                    // Longitude-latitude data needs a Globe scene, and non-earth
                                    // data is refused in a Globe scene.
                                    if (dataset.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude && scene.SceneControl.Scene.Type != Realspace.SceneType.Globe)
                                    {
                                        enable = false;
                                        break;
                                    }
                                    if (dataset.PrjCoordSys.Type == PrjCoordSysType.NonEarth && scene.SceneControl.Scene.Type == Realspace.SceneType.Globe)
                                    {
                                        enable = false;
                                        break;
                                    }

                                    if (dataset.Type != DatasetType.Tabular
                                        && dataset.Type != DatasetType.TOPOTABULAR
                                        && dataset.Type != DatasetType.NETWORKTABULAR
                                        && dataset.Type != DatasetType.LINEMTABLURA
                                        && dataset.Type!=DatasetType.NetworkModel)
                                    {
                                        enable = true;
                                        break;
                                    }
                                }
                            }
                            // （2）选中的是地形数据源节点
                            else if ((info.NodeType == WorkspaceTreeNodeDataType.TerrainDatasource) && (scene.SceneControl.Scene.Type != Realspace.SceneType.LOCAL))
                            {
                                enable = true;
                            }
                        }
                    }
                }
                else
                {
                    enable = false;
                }
            }
            catch
            {
            }
            // An exception in the checks is swallowed, and the value reached so far is returned.
            return enable;
        }
    }
}
