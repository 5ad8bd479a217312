/*
 * Sets the minimum visible altitude of every selected 3D layer to the active scene camera's
 * current altitude.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    using SuperMap.Data;
    using SuperMap.UI;
    using SuperMap.Realspace;

    /// <summary>
    /// 将所选图层的最小显示高度设为地球当前高度
    /// </summary>
    class _CtrlActionLayer3DManagerMinVisibleAltitude : CtrlAction
    {
        public _CtrlActionLayer3DManagerMinVisibleAltitude()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_Scene_Layer3DManager_MinVisibleAltitude);
                Layer3DsTree layerstree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                TreeNode[] treeNodes = layerstree.SelectedNodes;
                IFormScene scene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                // The camera altitude is read once before the loop, so all selected layers get the
                // same value. For example, a camera at 1200 sets 1200 on each layer.
                double altitude = scene.SceneControl.Scene.Camera.Altitude;
                foreach (TreeNode treeNode in treeNodes)
                {
                    Layer3DsTreeNodeBase node = treeNode as Layer3DsTreeNodeBase;
                    Layer3D layer = node == null ? null : node.GetData() as Layer3D;
                    // A node whose data is not a Layer3D is skipped, and the remaining nodes
                    // are still handled.
                    if (layer == null)
                    {
                        continue;
                    }
                    layer.MinVisibleAltitude = altitude;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as a stack trace and not rethrown, so layers handled before
                // the failure keep their new value.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FunctionID_Scene_Layer3DManager_MinVisibleAltitude);

            }
        }
    }
}
