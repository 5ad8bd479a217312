/*
 * Renames a dataset through in-place label editing in the workspace tree. Run handles the first
 * selected node when its type shares bits with DatasetVector: it turns on label editing,
 * subscribes an AfterLabelEdit handler and starts the edit. The handler passes the new label to
 * Rename and then unsubscribes, so the handler responds to a single edit. Enable requires exactly
 * one active dataset whose datasource is not read-only. A vector dataset must also have no parent
 * dataset.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 重命名二维数据集
    /// </summary>
    internal class _CtrlActionRenameDataset : CtrlAction
    {
        public _CtrlActionRenameDataset()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)78086);
                Form activeMainForm = Application.ActiveApplication.MainForm as Form;
                SuperMap.UI.WorkspaceControl workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl != null)
                {
                    WorkspaceTreeNodeBase workspaceNode = workspaceControl.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    // The bitwise test accepts any node type that has a bit in common with
                    // DatasetVector, not only an exact match.
                    if ((workspaceNode.NodeType & WorkspaceTreeNodeDataType.DatasetVector) != (WorkspaceTreeNodeDataType)0L)
                    {
                        workspaceControl.WorkspaceTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(WorkspaceTree_AfterLabelEdit);
                        workspaceControl.WorkspaceTree.LabelEdit = true;
                        workspaceNode.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                // On failure the function use is also marked as failed, in addition to logging the
                // stack trace.
                Application.ActiveApplication.UserInfoManage.FunctionFailed((FunctionID)78086);
            }
        }

        private void WorkspaceTree_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // A cancelled edit renames nothing, but the handler is still removed afterwards.
            if (!e.CancelEdit)
            {
                Dataset dataset = (e.Node as WorkspaceTreeNodeBase).GetData() as Dataset;
                Rename(e.Label, dataset);
            }
            (sender as TreeView).AfterLabelEdit -= new System.Windows.Forms.NodeLabelEditEventHandler(WorkspaceTree_AfterLabelEdit);
        }

        internal static void Rename(string newName, Dataset dataset)
        {
            try
            {
                Datasets aliaisDataset = dataset.Datasource.Datasets;
                if (newName != null && !newName.Equals(string.Empty))
                {
                    // All spaces are removed, so a label of "road net" is saved as "roadnet".
                    newName = newName.Replace(" ", "");
                    // Renaming is skipped when the cleaned name equals the current one or when the
                    // datasource reports it as unavailable. Any exception is swallowed, which
                    // leaves the old name in place.
                    if (!newName.Equals(dataset.Name) && aliaisDataset.IsAvailableDatasetName(newName))
                    {
                        aliaisDataset.Rename(dataset.Name, newName);
                    }
                }
            }
            catch
            {
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                if (Application.ActiveDatasets.Length == 1 && !Application.ActiveDatasets[0].Datasource.IsReadOnly)
                {
                    enable = true;
                }
                // This check only runs after the first one passed, so the length test guards the
                // access to element zero.
                if (enable && Application.ActiveDatasets[0] is DatasetVector)
                {
                    enable = (Application.ActiveDatasets[0] as DatasetVector).ParentDataset == null;
                }
            }
            catch
            {
                //nothing
            }

            return enable;
        }
    }
}
