/*
 * Deletes the selected nodes of the 3D layer tree after the user confirms. Run collects the
 * selected nodes and joins their texts into one prompt, then shows an OK/Cancel box. On OK it
 * deletes the nodes from last to first and refreshes the active scene. Enable and GetLayer3D allow
 * the command only when the selected node belongs to an editable Layer3D.
 */
namespace SuperMap.Desktop
{
    using SuperMap.Desktop.Properties;
    using SuperMap.Realspace;
    using SuperMap.UI;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Kml删除控件类（单个类）
    /// </summary>
    internal class _CtrlActionLayer3DManagerLayer3DKMLDelete : CtrlAction
    {
        public _CtrlActionLayer3DManagerLayer3DKMLDelete()
            : base()
        {
        }

        /// <summary>
        /// 执行方法
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DeleteKML_Scene);
                Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (tree != null)
                {
                    Layer3DsTreeNodeBase node = null;
                    // Texts are joined with a full-width semicolon. For nodes "A" and "B" this
                    // builds "A；B；", and the trailing separator is then removed to give "A；B".
                    string nodeText = string.Empty;
                    List<Layer3DsTreeNodeBase> deleteNodes = new List<Layer3DsTreeNodeBase>();
                    for (int i = 0; i < tree.SelectedNodes.Length; i++)
                    {
                        node = tree.SelectedNodes[i] as Layer3DsTreeNodeBase;
                        if (node != null)
                        {
                            nodeText += node.Text + "；";
                            deleteNodes.Add(node);
                        }
                        // The trailing separator is removed on the last pass, whether or not that
                        // last node was collected.
                        if (i == tree.SelectedNodes.Length - 1)
                        {
                            nodeText = nodeText.Remove(nodeText.Length - 1);
                        }
                    }
                    // With no selected nodes the string stays empty, so no prompt is shown and
                    // nothing is deleted.
                    if (nodeText.Length > 0)
                    {
                        string promptText = string.Format(RealspaceViewResources.String_validateKMLDeleteFeature3DsMessage, nodeText);
                        DialogResult result = MessageBox.Show(promptText, RealspaceViewResources.String_validateKMLDeleteTitle,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                        if (result == DialogResult.OK)
                        {
                            // Nodes are deleted from the last selected to the first.
                            for (int i = deleteNodes.Count - 1; i >= 0; i--)
                            {
                                node = deleteNodes[i];
                                if (node != null)
                                {
                                    node.Delete(false);
                                }
                            }

                            IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                            // Focus returns to the scene control before the refresh, which shows
                            // the deletion.
                            formScene.SceneControl.Focus();
                            formScene.SceneControl.Scene.Refresh();
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                // Failures are logged under the delete function ID. Besides FunctionRun, no
                // success or failure usage event is recorded.
                Application.ActiveApplication.Output.Output(exp, InfoType.Exception, FunctionID.DeleteKML_Scene);
            }
        }

        /// <summary>
        /// 可操作性判断
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            // Any exception leaves the command disabled.
            bool enable = false;
            try
            {
                Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if (tree != null)
                {
                    Layer3DsTreeNodeBase selectedNode = tree.SelectedNode as Layer3DsTreeNodeBase;
                    // Only the primary SelectedNode decides whether the command is enabled.
                    Layer3D layer3D = GetLayer3D(selectedNode);
                    if (layer3D != null)
                    {
                        if (layer3D.IsEditable == true)
                        {
                            enable = true;
                        }
                    }
                }
            }
            catch
            {
            }
            return enable;
        }

        /// <summary>
        /// Climbs parent nodes until one holds a Layer3D. For example, feature → group → layer
        /// returns the layer. It returns null if there is none or if node is null.
        /// </summary>
        private Layer3D GetLayer3D(Layer3DsTreeNodeBase node)
        {
            Layer3D result = null;
            try
            {
                result = node.GetData() as Layer3D;
                while (result == null)
                {
                    node = node.Parent as Layer3DsTreeNodeBase;
                    if (node == null)
                    {
                        break;
                    }
                    result = node.GetData() as Layer3D;
                }
            }
            catch { }
            return result;
        }
    }
}
