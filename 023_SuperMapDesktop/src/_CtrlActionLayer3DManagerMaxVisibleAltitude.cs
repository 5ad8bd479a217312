/*
 * Sets the maximum visible altitude of every layer selected in the 3D layer tree to the current
 * camera altitude of the active scene. Example: with the camera at 5000, every selected layer gets
 * a MaxVisibleAltitude of 5000. The run is recorded with the user-info manager, and any exception
 * is logged under the same function ID.
 */
using System;
using SuperMap.UI;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Windows.Forms;
using System.ComponentModel.Design;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 以摄像机高度设置最大可见高度
    /// </summary>
    internal class _CtrlActionLayer3DManagerMaxVisibleAltitude : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionLayer3DManagerMaxVisibleAltitude()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerMaxVisibleAltitude);
                Layer3DsTree tree = LayersTreeWarp.GetLayer3DsTree();

                TreeNode[] nodes = tree.SelectedNodes;

                IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                // The altitude is read once, before the loop, so every node gets the same value.
                double distanceAlt = formScene.SceneControl.Scene.Camera.Altitude;

                // Every selected node is set to the same altitude; a node whose data is not a
                // Layer3D is skipped.
                foreach (TreeNode node in nodes)
                {
                    Layer3DsTreeNodeBase tNode = node as Layer3DsTreeNodeBase;

                    Layer3D layer3d = tNode.GetData() as Layer3D;
                    if (layer3d != null)
                    {
                        layer3d.MaxVisibleAltitude = distanceAlt;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DManagerMaxVisibleAltitude);
            }
        }
    }
}
