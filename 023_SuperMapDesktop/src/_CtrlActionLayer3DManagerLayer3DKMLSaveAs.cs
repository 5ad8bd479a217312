/*
 * Saves the single selected tree item (a feature, a feature group or a layer's features) to a KML
 * or KMZ file chosen in a save dialog. When the item is a whole layer, that layer is then replaced
 * in the scene by a KML layer loaded from the saved file. The new layer gets a name not already
 * used by another layer. Enable allows this only when exactly one node is selected.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Desktop.Properties;
    using SuperMap.Realspace;
    using SuperMap.UI;
    using System;

    /// <summary>
    /// Layer3DsManager中右键菜单，图层管理器中模型图层的“另存为KML文件”项所对应的工具类
    /// </summary>
    internal class _CtrlActionLayer3DManagerLayer3DKMLSaveAs : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLayer3DManagerLayer3DKMLSaveAs()
            : base()
        {
        }

        /// <summary>
        /// 执行方法
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SaveKML_Scene);
                Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase selectedNode = tree.SelectedNode as Layer3DsTreeNodeBase;
                Feature3D feature = null;
                Feature3Ds features = null;
                // A single feature fills feature. A group, or a layer's Features, fills features.
                // Any other node type leaves both null.
                if (selectedNode.Type == Layer3DsTreeNodeDataType.Feature3D)
                {
                    feature = selectedNode.GetData() as Feature3D;
                }
                else if (selectedNode.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                {
                    features = selectedNode.GetData() as Feature3Ds;
                }
                else if (selectedNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                {
                    features = (selectedNode.GetData() as Layer3D).Features;
                }
                System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                dialog.Filter = RealspaceViewResources.String_SceneKMLFileFilter;
                dialog.Title = RealspaceViewResources.String_SaveSceneKMLDialogTitle;
                // The dialog offers two filters, KML first and then KMZ.
                dialog.Filter = dialog.Filter + "|" + RealspaceViewResources.String_SceneKMZFileFilter;
                // The suggested file name is the node's Name.
                dialog.FileName = selectedNode.Name;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Start is logged only after the user confirms the dialog. Cancelling records
                    // only FunctionRun.
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SaveKML_Scene);
                    // A single feature takes precedence. Otherwise the collection is written.
                    if (feature != null)
                    {
                        feature.ToKMLFile(dialog.FileName);
                    }
                    else
                    {
                        features.ToKMLFile(dialog.FileName);
                    }
                    // After a layer's features are saved, the original layer is replaced by one
                    // that reads the new file.
                    if (selectedNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                    {
                        IFormScene formManager = Application.ActiveForm as IFormScene;
                        // The layer is removed by position, using the node's Index in the scene's
                        // layer collection.
                        formManager.SceneControl.Scene.Layers.Remove(selectedNode.Index);
                        // The layer name comes from the file name without its extension, for
                        // example "Buildings.kml" gives "Buildings". GetAvailableLayer3DName then
                        // adjusts it against the existing layers.
                        string availableLayerName = _RealspaceToolkit.GetAvailableLayer3DName(formManager.SceneControl.Scene.Layers, System.IO.Path.GetFileNameWithoutExtension(dialog.FileName));
                        formManager.SceneControl.Scene.Layers.Add(dialog.FileName, Layer3DType.KML, true, availableLayerName);
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SaveKML_Scene);
                }
            }
            catch (System.Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp, InfoType.Exception, FunctionID.SaveKML_Scene);
            }
        }

        /// <summary>
        /// 可操作性判断
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                // The command is enabled only when exactly one node is selected and it is a
                // Layer3DsTreeNodeBase. A missing tree throws and leaves it disabled.
                if (tree.SelectedNodes.Length == 1)
                {
                    Layer3DsTreeNodeBase selectedNode = tree.SelectedNode as Layer3DsTreeNodeBase;
                    if (selectedNode != null)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }

    }
}
