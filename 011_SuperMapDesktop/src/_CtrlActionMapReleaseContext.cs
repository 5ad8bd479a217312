/*
 * Runs the same release command as its base class, but enables it only for certain workspace tree
 * selections.
 */
using SuperMap.Desktop.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapReleaseContext : _CtrlActionMapRelease
    {
        public _CtrlActionMapReleaseContext()
            : base()
        {
            
        }

        public _CtrlActionMapReleaseContext(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
            
        }

        /// <summary>
        /// Enabled only when exactly one node is selected and that node is the workspace root or a
        /// direct child of the Maps or Scenes node. A multiple selection, an empty selection or any
        /// exception while reading the tree yields false.
        /// </summary>
        public override bool Enable()
        {
            bool success = false;

            try
            {
                WorkspaceControlManager workspaceControlManager = UI.CommonToolkit.GetWorkspaceManager();

                SuperMap.UI.WorkspaceTree workspaceTree = workspaceControlManager.WorkspaceTree;

                if (workspaceTree.SelectedNodes.Length == 1)
                {
                    TreeNode selectedNode = workspaceTree.SelectedNodes[0];

                    if (selectedNode == workspaceTree.WorkspaceNode ||
                       selectedNode.Parent == workspaceTree.MapsNode ||
                       selectedNode.Parent == workspaceTree.ScenesNode)
                    {
                        success = true;
                    }
                }
            }
            catch
            {
                
            }

            return success;
        }
    }
}
