/*
 * Removes every geometry from the screen layer behind the selected geometry node after the user
 * confirms. Enable allows this only for a geometry node whose screen layer holds at least one
 * geometry. Run asks for OK first, then clears the selection in the scene's screen layer, empties
 * the node's screen layer and removes the node's children from the tree.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 移除所有的几何图形
    /// </summary>
    class _CtrlActionLayer3DManagerRemoveAllGeometry : CtrlAction
    {
        public _CtrlActionLayer3DManagerRemoveAllGeometry()
        {

        }

        public override void Run()
        {
            try
            {
                Layer3DsTree layerstree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();                
                Layer3DsTreeNodeBase node = layerstree.SelectedNode as Layer3DsTreeNodeBase;
                string infoMessage = RealspaceViewResources.String_validateRemoveAllGeomeryMessage;
                // Nothing is removed unless the warning dialog returns OK.
                if (MessageBox.Show(infoMessage, RealspaceViewResources.String_validateRemoveAllGeomeryTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // The node type is checked after the dialog. A non-geometry node therefore
                    // still shows the warning, but nothing is removed.
                    if (node.Type == Layer3DsTreeNodeDataType.GEOMETRY)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_Scene_Layer3DManager_RemoveAllGeomtry);

                        // Run takes the screen layer from the node's Tag, while Enable reads it
                        // through GetData.
                        ScreenLayer3D gemetry = node.Tag as ScreenLayer3D;
                        // Selection flags are reset while the geometries still exist, before Clear
                        // removes them.
                        ClearScreenLayer3DSelection();
                        gemetry.Clear();

                        // The tree's child nodes are removed so the tree matches the emptied
                        // screen layer.
                        node.Nodes.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FunctionID_Scene_Layer3DManager_RemoveAllGeomtry);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                Layer3DsTree layerstree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layerstree != null && layerstree.SelectedNode != null)
                {
                    Layer3DsTreeNodeBase node = layerstree.SelectedNode as Layer3DsTreeNodeBase;
                    if (node != null && node.Type == Layer3DsTreeNodeDataType.GEOMETRY)
                    {
                        ScreenLayer3D screenLayer = node.GetData() as ScreenLayer3D;
                        // An empty screen layer, with Count 0, keeps the action disabled.
                        enable = screenLayer.Count > 0;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
        /// <summary>
        /// 清空面板选择
        /// </summary>
        private void ClearScreenLayer3DSelection()
        {
            try
            {
                IFormScene scene = Application.ActiveForm as IFormScene;
                ScreenLayer3D screenlayer = scene.SceneControl.Scene.ScreenLayer;
                int geometryCount = screenlayer.Count;
                for (int j = 0; j < geometryCount; j++)
                {
                    screenlayer.SetSelected(j, false);
                }
            }
            catch
            {
            }
        }

    }
}
