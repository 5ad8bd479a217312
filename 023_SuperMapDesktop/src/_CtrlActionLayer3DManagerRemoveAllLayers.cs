/*
 * A context-menu action that empties the 3D layer collection held by the selected tree node after
 * the user confirms. Run clears that Layer3Ds and refreshes the active scene. Enable requires the
 * selected node's data to be a Layer3Ds with at least one layer. A null or wrong-typed value
 * anywhere in Enable throws and is swallowed, which leaves the action disabled.
 */
using System;
using SuperMap.UI;
using SuperMap.Realspace;
using System.Windows.Forms;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;

namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerRemoveAllLayers : CtrlAction
    {
        /// <summary>
        /// 三维图层右键菜单删除全部图层操作
        /// </summary>
        public _CtrlActionLayer3DManagerRemoveAllLayers()
        { 
        }

        public override void Run()
        {
            try
            {
                // FunctionRun is recorded before the dialog, but FunctionStart and FunctionSuccess
                // are recorded only after OK. A cancel therefore logs a run with no start.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerDeleteAllLayers);
                string message = Properties.RealspaceViewResources.String_validateRemoveAllLayer3DMessage;
                if (MessageBox.Show(message, Properties.RealspaceViewResources.String_validateRemoveAllLayer3DTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Layer3DManagerDeleteAllLayers);
                    Layer3DsTree layer3DsTree = LayersTreeWarp.GetLayer3DsTree();
                    Layer3DsTreeNodeBase treeNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                    // If the node does not hold a Layer3Ds, the cast is null and Clear throws. The
                    // exception is reported with the function ID and success is not recorded.
                    Layer3Ds layer3Ds = treeNode.GetData() as Layer3Ds;
                    layer3Ds.Clear();
                    IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                    // Refreshes the active scene window so the removed layers stop drawing. If the
                    // active form is not a scene, this throws after the layers are already
                    // cleared.
                    formScene.SceneControl.Scene.Refresh();
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Layer3DManagerDeleteAllLayers);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DManagerDeleteAllLayers);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                Layer3DsTree layer3DsTree = LayersTreeWarp.GetLayer3DsTree();
                if (layer3DsTree != null)
                {
                    Layer3DsTreeNodeBase treeNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                    Layer3Ds layer3Ds = treeNode.GetData() as Layer3Ds;
                    // An empty collection (Count 0) leaves the action disabled.
                    enabled = layer3Ds.Count > 0;
                }
            }
            catch
            {
            }
            return enabled;
        }
    }
}
