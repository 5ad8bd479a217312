/*
 * Adds an empty Feature3Ds group under the selected node of the 3D layer tree. The target is the
 * selected node itself, or its parent when the selected node is a Feature3Ds node. A group node
 * supplies its own Feature3Ds, and a Layer3DDataset node supplies its layer's Features. The new
 * group goes first in both the data collection and the tree, and its tree node becomes selected.
 */
using System;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 左侧图层管理器中新增对象
    /// </summary>
    internal class _CtrlActionLayer3DManagerLayer3DKMLAddGroup : CtrlAction
    {
        public _CtrlActionLayer3DManagerLayer3DKMLAddGroup()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerLayer3DKMLAddGroup);
                Layer3DsTree layer3dTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if ( layer3dTree != null)
                {
                    // With no selected node, sourceNode is null and the Type check throws, which
                    // is logged below.
                    Layer3DsTreeNodeBase sourceNode = layer3dTree.SelectedNode as Layer3DsTreeNodeBase;
                    // 节点数据为feature的父节点
                    Layer3DsTreeNodeBase parentNode = sourceNode;
                    if (sourceNode.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                    {
                        parentNode = sourceNode.Parent as Layer3DsTreeNodeBase;
                    }
                    // marker/line/fill/text 为Feature节点父节点
                    // classification 为group节点父节点
                    Feature3Ds f3ds = null;
                    if (parentNode.Type == Layer3DsTreeNodeDataType.Feature3DsGroup )
                    {
                        f3ds = parentNode.GetData() as Feature3Ds;
                    }
                    else if (parentNode.Type == Layer3DsTreeNodeDataType.Layer3DDataset )
                    {
                        f3ds = ((parentNode.GetData() as Layer3D).Features);
                    }
                    // If the parent is neither a group nor a dataset layer node, f3ds is still
                    // null and Insert throws into the catch.
                    Feature3Ds newF3ds = new Feature3Ds();
                    // The tree node wraps the object that Insert returns, not newF3ds. Both the
                    // collection and the tree use position 0, so their orders stay aligned.
                    Feature3Ds feature3DsNew = f3ds.Insert(0, newF3ds);
                    Layer3DsTreeNodeFeature3Ds node = new Layer3DsTreeNodeFeature3Ds(feature3DsNew);
                    parentNode.Nodes.Insert(0, node);
                    parentNode.TreeView.SelectedNode = node;
                  
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.Layer3DManagerLayer3DKMLAddGroup);
            }
        }
    }
}
