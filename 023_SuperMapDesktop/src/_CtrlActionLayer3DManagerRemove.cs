/*
 * Removes the 3D layers selected in the layer tree after the user confirms. Run gathers the
 * selected nodes and a name list separated by full-width semicolons. It shows a single-layer or a
 * multi-layer prompt, deletes the nodes in reverse order on OK, and refreshes the active scene.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionLayer3DManagerRemove : CtrlAction
    {
        public _CtrlActionLayer3DManagerRemove()
        {
        }

        public _CtrlActionLayer3DManagerRemove(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.nrt_ctrl_manager3dstage_removeLayer_id);
                Layer3DsTree layerTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (layerTree != null)
                {
                    Layer3DsTreeNodeBase deleteNode = null;
                    string layerNames = string.Empty;
                    List<Layer3DsTreeNodeBase> nodes = new List<Layer3DsTreeNodeBase>();
                    // Nodes that are not Layer3DsTreeNodeBase are skipped, both in the name list
                    // and in the deletion list.
                    for (int i = 0; i < layerTree.SelectedNodes.Length; i++)
                    {
                        deleteNode = layerTree.SelectedNodes[i] as Layer3DsTreeNodeBase;
                        if (deleteNode != null)
                        {
                            layerNames += deleteNode.Text + "；";
                            nodes.Add(deleteNode);
                        }
                        // On the last index the trailing separator is cut off. For example, "A；B；"
                        // becomes "A；B".
                        if (i == layerTree.SelectedNodes.Length - 1)
                        {
                            layerNames = layerNames.Remove(layerNames.Length - 1);
                        }
                    }

                    // A non-empty name list means at least one deletable node was found, and only
                    // then is the user asked.
                    if (layerNames.Length > 0)
                    {
                        string message = string.Empty;
                        // One selected node names the layer in the prompt. Several nodes show only
                        // their count.
                        if (layerTree.SelectedNodes.Length == 1)
                        {
                            message = string.Format(Properties.RealspaceViewResources.String_validateRemoveLayer3DMessage, layerTree.SelectedNodes[0].Text);
                        }
                        else
                        {
                            message = string.Format(Properties.RealspaceViewResources.String_validateRemoveRangeMessage, layerTree.SelectedNodes.Length);
                        }
                        if (MessageBox.Show(message, Properties.RealspaceViewResources.String_validateRemoveLayer3DTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            // Deletion walks the collected nodes from last to first.
                            for (int i = nodes.Count - 1; i >= 0; i--)
                            {
                                deleteNode = nodes[i];
                                if (deleteNode != null)
                                {
                                    deleteNode.Delete(false);
                                }
                            }
                            // The scene of the active form is refreshed so the removed layers
                            // disappear from view.
                            IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                            formScene.SceneControl.Scene.Refresh();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.nrt_ctrl_manager3dstage_removeLayer_id);
            }
        }
    }
}
