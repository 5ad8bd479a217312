/*
 * Menu action that opens the iServer terrain layer dialog; it is enabled only when the selected
 * node in the 3D layers tree holds the scene's terrain layer collection.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerOpenIServerTerrainLayer3D : CtrlAction
    {
        public _CtrlActionLayer3DManagerOpenIServerTerrainLayer3D()
            : base()
        {
        }
        /// <summary>
        /// Records the function use first, then shows the dialog modally; an exception from either
        /// step goes to the output window, tagged with the same function ID.
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DMenu_Open_OpenIServerTerrainLayer3D);
                _FormOpenIServerTerrainLayer3D frmSampleFormIserverData = new _FormOpenIServerTerrainLayer3D();
                frmSampleFormIserverData.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DMenu_Open_OpenIServerTerrainLayer3D);
            }  
        }
        public override bool Enable()
        {
            bool result = false;
            try
            {
                // With no tree, the action stays disabled; with no selected node, the GetData call
                // throws into the empty catch, so it also stays disabled.
                SuperMap.UI.Layer3DsTree layer3dsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layer3dsTree != null)
                {
                    Layer3DsTreeNodeBase selectedNode = layer3dsTree.SelectedNode as Layer3DsTreeNodeBase;
                    TerrainLayers terrainLayers = selectedNode.GetData() as TerrainLayers;
                    result = (terrainLayers != null);
                }
            }
            catch
            { }
            return result;
        }
    }
}
