/*
 * Removes the 3D layers and screen-layer items selected in the layer tree after the user confirms.
 * Run first clears the screen-layer selection, but only when the property panel is showing the
 * screen-layer picture control. It then builds a list of the selected nodes and a "；"-joined list
 * of their names. It asks the user to confirm, deletes the nodes from last to first, and refreshes
 * the active scene. Exceptions in Run are sent to the application output, and exceptions while
 * clearing the selection are swallowed.
 */
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 删除三维屏幕对象元素控件
    /// </summary>
    class _CtrlActionLayer3DManagerRemoveGeometry : CtrlAction
    {
      
        public _CtrlActionLayer3DManagerRemoveGeometry()
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CtrlActionLayer3DManagerRemoveGeometry);
                SuperMap.UI.Layer3DsTree layer3DsTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();

                // The property panel is looked up by its control type; if it is not docked, the
                // selection-clearing step is skipped.
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(SuperMap.Desktop.UI.PropertyControl)];
                if (dockBar != null && dockBar.Control != null)
                {
                    SuperMap.Desktop.UI.PropertyControl propertyDockBar = dockBar.Control as SuperMap.Desktop.UI.PropertyControl;
                    if (propertyDockBar.RightControl is SuperMap.Desktop.UI.GeometryPropertySreenLayer3DPicture3DControl)
                    {
                        ClearScreenLayer3DSelection();
                    }
                }

                if (layer3DsTree != null)
                {
                    SuperMap.UI.Layer3DsTreeNodeBase node = null;
                    string message = string.Empty;
                    List<SuperMap.UI.Layer3DsTreeNodeBase> layer3Ds = new List<SuperMap.UI.Layer3DsTreeNodeBase>();
                    // Entries that are not Layer3DsTreeNodeBase are left out of both the name list
                    // and the delete list, but they still count toward the loop index.
                    for (int i = 0; i < layer3DsTree.SelectedNodes.Length; i++)
                    {
                        node = layer3DsTree.SelectedNodes[i] as SuperMap.UI.Layer3DsTreeNodeBase;
                        if (node != null)
                        {
                            message += node.Text + "；";
                            layer3Ds.Add(node);
                        }
                        if (i == layer3DsTree.SelectedNodes.Length - 1)
                        {
                            // At the last index the trailing separator is removed, so two nodes
                            // "A" and "B" produce "A；B".
                            message = message.Remove(message.Length - 1);
                        }
                    }

                    // With no named nodes the message stays empty, so no dialog is shown and
                    // nothing is deleted.
                    if (message.Length > 0)
                    {
                        message = string.Format(RealspaceViewResources.String_validateRemoveScreenLayerMessage, message);
                        DialogResult result = MessageBox.Show(message, RealspaceViewResources.String_validateRemoveLayer3DTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                        if (result == DialogResult.OK)
                        {
                            // Nodes are deleted from the end of the list back to the start, in
                            // reverse of the order they were selected.
                            for (int i = layer3Ds.Count - 1; i >= 0; i--)
                            {
                                node = layer3Ds[i];
                                if (node != null)
                                {
                                    node.Delete(false);
                                }
                            }
                            // The scene is redrawn so the removed layers disappear from the view
                            // at once.
                            IFormScene scen = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                            scen.SceneControl.Scene.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CtrlActionLayer3DManagerRemoveGeometry);
            }
        }

        private void ClearScreenLayer3DSelection()
        {
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                ScreenLayer3D screenLayer = formScene.SceneControl.Scene.ScreenLayer;
                int count = screenLayer.Count;
                // Each screen-layer index is deselected, and an empty screen layer leaves the loop
                // with nothing to do.
                for (int i = 0; i < count; i++)
                {
                    screenLayer.SetSelected(i, false);
                }
            }
            catch
            {
            }
        }

    }
}
