/*
 * Copies the selected layer-tree nodes into a shared clipboard array for a later paste. A single
 * feature is cloned with the Feature3D copy constructor. A collection or a whole KML layer is
 * duplicated by writing it to KML text and reading that text into a new Feature3Ds. Each copy is
 * wrapped in a new tree node, and the resulting array replaces the previous clipboard content.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.UI;
namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerLayer3DKMLCopy : CtrlAction
    {
        public _CtrlActionLayer3DManagerLayer3DKMLCopy()
            : base()
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3D_KML_Copy);//数据统计
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Layer3D_KML_Copy);
                Layer3DsTree layerTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                // With no tree or no selection, the clipboard keeps its old content. Nodes of
                // other types are skipped, so a selection made only of such nodes leaves an empty
                // array.
                if (layerTree != null && layerTree.SelectedNodes.Length > 0)
                {
                    List<Layer3DsTreeNodeBase> nodes = new List<Layer3DsTreeNodeBase>();
                    for (int i = 0; i < layerTree.SelectedNodes.Length; i++)
                    {
                        Layer3DsTreeNodeBase node = layerTree.SelectedNodes[i] as Layer3DsTreeNodeBase;
                        if (node != null)
                        {
                            if (node.Type == Layer3DsTreeNodeDataType.Feature3D)
                            {
                                Feature3D feature3D = node.GetData() as Feature3D;
                                Feature3D feaCopy = new Feature3D(feature3D);
                                Layer3DsTreeNodeFeature3D nodeCopy = new Layer3DsTreeNodeFeature3D(feaCopy);
                                nodes.Add(nodeCopy);
                            }
                            else if (node.Type == Layer3DsTreeNodeDataType.Feature3Ds)
                            {
                                Feature3Ds features3D = node.GetData() as Feature3Ds;
                                Feature3Ds featuresCopy = new Feature3Ds();
                                // The KML round trip builds a separate collection from the
                                // original's contents.
                                featuresCopy.FromKML(features3D.ToKML());
                                Layer3DsTreeNodeFeature3Ds nodeCopy = new Layer3DsTreeNodeFeature3Ds(featuresCopy);
                                nodes.Add(nodeCopy);
                            }
                            else if (node.Type == Layer3DsTreeNodeDataType.Layer3D)
                            {
                                Layer3D l3d = node.GetData() as Layer3D;
                                Feature3Ds features3D = l3d.Features;
                                Feature3Ds featuresCopy = new Feature3Ds();
                                featuresCopy.FromKML(features3D.ToKML());
                                // A copied layer becomes a collection node in the clipboard, named
                                // after the source layer.
                                featuresCopy.Name = l3d.Name;
                                Layer3DsTreeNodeFeature3Ds nodeCopy = new Layer3DsTreeNodeFeature3Ds(featuresCopy);
                                nodes.Add(nodeCopy);
                            }
                        }
                    }
                    _Toolkit.CopyLayer3DsTreeNodes = nodes.ToArray();
                }
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Layer3D_KML_Copy);//数据统计
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3D_KML_Copy);
            }
        }

        public override bool Enable()
        {
            
            // Always enabled; the selection is checked only inside Run.
            return true;
        }
    }
}
