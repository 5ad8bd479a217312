/*
 * Clears every terrain layer under the node selected in the 3D layers tree, after the user
 * confirms a warning dialog. Run records the function's run, start and success with UserInfoManage
 * around these steps. It empties the TerrainLayers collection held as the node's data, then
 * removes the node's child tree nodes. Enable allows the command only when the selected node's
 * data is a TerrainLayers collection with at least one layer.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 删除
    /// </summary>
    internal class _CtrlActionLayer3DManagerRemoveAllTerrain : CtrlAction
    {
        public _CtrlActionLayer3DManagerRemoveAllTerrain()
        {
        }


        #region 覆盖基类方法
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CtrlActionLayer3DManagerRemoveAllTerrain);
                string strMsg = Properties.RealspaceViewResources.String_validateRemoveAllTerrainLayerMessage;
                // Choosing Cancel ends the method with only FunctionRun recorded.
                DialogResult result = MessageBox.Show(strMsg, Properties.RealspaceViewResources.String_validateRemoveAllTerrainLayerTitle, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning);
                if (result == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CtrlActionLayer3DManagerRemoveAllTerrain);

                    Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                    Layer3DsTreeNodeBase layer3DsTreeNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                    TerrainLayers terrainLayers = layer3DsTreeNode.GetData() as TerrainLayers;
                    // The collection is cleared first, then the selected node's child nodes are
                    // removed. FunctionSuccess is recorded only if both steps finish without an
                    // exception.
                    terrainLayers.Clear();
                    layer3DsTreeNode.Nodes.Clear();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CtrlActionLayer3DManagerRemoveAllTerrain);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CtrlActionLayer3DManagerRemoveAllTerrain);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null)
                {
                    Layer3DsTreeNodeBase layer3DsTreeNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                    // A missing selected node, or one holding other data, throws here; the
                    // exception is swallowed and the command stays disabled.
                    TerrainLayers terrainLayers = layer3DsTreeNode.GetData() as TerrainLayers;
                    enable = terrainLayers.Count > 0;
                }
            }
            catch
            {
            }
            return enable;
        }

        #endregion
    }
}
