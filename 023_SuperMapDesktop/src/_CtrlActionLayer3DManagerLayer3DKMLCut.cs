/*
 * Cuts KML content from the 3D layer tree. Selected features, feature groups or whole layers are
 * copied into new tree nodes and removed from the scene. The copies are stored in
 * _Toolkit.CopyLayer3DsTreeNodes. Run wraps the work in the usage-log calls and sends any failure
 * to the output. CutLayer3DKML does the cutting; if it fails part way, it still stores the copies
 * already made and then rethrows. Enable allows the command only when the selected node belongs to
 * an editable Layer3D, which GetLayer3D finds by walking up the parent nodes.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Realspace;
    using SuperMap.UI;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Layer3DsManager中右键菜单，图层管理器中模型图层的“KML剪切”项所对应的工具类
    /// </summary>
    internal class _CtrlActionLayer3DManagerLayer3DKMLCut : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLayer3DManagerLayer3DKMLCut()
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
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CutKML_Scene);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CutKML_Scene);
                // Success is reported only when the cut completes, because CutLayer3DKML passes its
                // exceptions on.
                this.CutLayer3DKML();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CutKML_Scene);
            }
            catch (System.Exception exp)
            {
                Application.ActiveApplication.Output.Output(exp, InfoType.Exception, FunctionID.CutKML_Scene);
            }
        }

        private void CutLayer3DKML()
        {
            // Declared outside the try so the catch block can still store the copies made before a
            // failure.
            List<Layer3DsTreeNodeBase> copyNodes = new List<Layer3DsTreeNodeBase>();
            try
            {
                Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                // With no tree or no selection nothing is changed, and the previously stored
                // copies are kept.
                if ((tree != null) && (tree.SelectedNodes.Length > 0))
                {
                    for (int i = 0; i < tree.SelectedNodes.Length; i++)
                    {
                        // Selected nodes of any other node class are skipped.
                        Layer3DsTreeNodeBase nodeBase = tree.SelectedNodes[i] as Layer3DsTreeNodeBase;
                        if (nodeBase != null)
                        {
                            if (nodeBase.Type == Layer3DsTreeNodeDataType.Feature3D)
                            {
                                Feature3D feature3D = nodeBase.GetData() as Feature3D;
                                // The new feature and its tree node are built before the original
                                // is removed from its owning collection.
                                Feature3D copyFeature3D = new Feature3D(feature3D);

                                Layer3DsTreeNodeFeature3D copyNodeFeature3D = new Layer3DsTreeNodeFeature3D(copyFeature3D);
                                Layer3DsTreeNodeBase parent = nodeBase.Parent as Layer3DsTreeNodeBase;
                                Feature3Ds features = null;
                                // The owning collection is the parent group itself, or the
                                // Features of the parent layer.
                                if (parent.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                                {
                                    features = parent.GetData() as Feature3Ds;
                                }
                                else if (parent.Type == Layer3DsTreeNodeDataType.Layer3D)
                                {
                                    features = (parent.GetData() as Layer3D).Features;
                                }
                                // The feature is removed from the data model first, and then its
                                // tree node is removed.
                                features.Remove(feature3D);
                                copyNodes.Add(copyNodeFeature3D);
                                nodeBase.Remove();
                            }
                            else if (nodeBase.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                            {
                                Feature3Ds feature3Ds = nodeBase.GetData() as Feature3Ds;
                                Feature3Ds copyFeature3Ds = new Feature3Ds();
                                // The group is duplicated by writing it to KML text and reading
                                // that text into a new, empty Feature3Ds.
                                copyFeature3Ds.FromKML(feature3Ds.ToKML());


                                Layer3DsTreeNodeFeature3Ds copyNodeFeature3Ds = new Layer3DsTreeNodeFeature3Ds(copyFeature3Ds);
                                Layer3DsTreeNodeBase parent = nodeBase.Parent as Layer3DsTreeNodeBase;
                                Feature3Ds features = null;
                                if (parent.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                                {
                                    features = parent.GetData() as Feature3Ds;
                                }
                                else if (parent.Type == Layer3DsTreeNodeDataType.Layer3D)
                                {
                                    features = (parent.GetData() as Layer3D).Features;
                                }
                                features.Remove(feature3Ds);
                                copyNodes.Add(copyNodeFeature3Ds);
                                nodeBase.Remove();
                            }
                            else if (nodeBase.Type == Layer3DsTreeNodeDataType.Layer3D)
                            {
                                // All of the layer's features are copied into a single group node.
                                Feature3Ds feature3Ds = (nodeBase.GetData() as Layer3D).Features;
                                Feature3Ds copyFeature3Ds = new Feature3Ds();
                                copyFeature3Ds.FromKML(feature3Ds.ToKML());


                                Layer3DsTreeNodeFeature3Ds copyNodeFeature3Ds = new Layer3DsTreeNodeFeature3Ds(copyFeature3Ds);
                                copyNodes.Add(copyNodeFeature3Ds);

                                // The layer and its tree node stay in place. Only their features
                                // and child nodes are emptied.
                                feature3Ds.Clear();
                                nodeBase.Nodes.Clear();
                            }
                        }
                    }

                    // Any earlier stored copies are replaced by this cut's nodes, in selection
                    // order.
                    _Toolkit.CopyLayer3DsTreeNodes = copyNodes.ToArray();
                    IFormScene formManager = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                    // The scene is refreshed so the removed features disappear from view.
                    formManager.SceneControl.Scene.Refresh();
                }
            }
            catch
            {
                // Copies are stored only when at least one item was cut. Otherwise the earlier
                // stored copies stay.
                if (copyNodes.Count > 0)
                {
                    _Toolkit.CopyLayer3DsTreeNodes = copyNodes.ToArray();
                }
                // The exception is rethrown so that Run skips FunctionSuccess and logs the failure
                // instead.
                throw;
            }
        }

        /// <summary>
        /// 可操作性判断
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            // Any exception, for example when nothing is selected, leaves the command disabled.
            bool enable = false;
            try
            {
                Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (tree != null)
                {
                    Layer3DsTreeNodeBase selectedNode = tree.SelectedNode as Layer3DsTreeNodeBase;
                    // Only the primary SelectedNode is checked, not every node in SelectedNodes.
                    Layer3D layer3D = GetLayer3D(selectedNode);
                    if (layer3D != null)
                    {
                        if (layer3D.IsEditable == true)
                        {
                            enable = true;
                        }
                    }
                }
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// Walks from the node up through its parents until one holds a Layer3D. For example,
        /// feature → group → layer returns the layer. It returns null if there is no such ancestor
        /// or if node is null; in the null case the exception is swallowed.
        /// </summary>
        private Layer3D GetLayer3D(Layer3DsTreeNodeBase node)
        {
            Layer3D result = null;
            try
            {
                result = node.GetData() as Layer3D;
                while (result == null)
                {
                    node = node.Parent as Layer3DsTreeNodeBase;
                    if (node == null)
                    {
                        break;
                    }
                    result = node.GetData() as Layer3D;
                }
            }
            catch { }
            return result;
        }
    }
}
