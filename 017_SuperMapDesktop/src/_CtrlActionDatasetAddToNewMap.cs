/*
 * Ribbon command that adds the selected datasets to a new map by running the registered
 * _CtrlActionMapBrowser action with true. It is enabled by a selected non-Tabular dataset or, if
 * there is none, by the kind of the first node selected in the workspace tree.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    class _CtrlActionDatasetAddToNewMap : CtrlAction
    {
        public override void Run()
        {
            try
            {
                // Reuses the ribbon's registered map browser action; if that action is not found,
                // the resulting exception is logged as a stack trace.
                IBaseItem caller = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMapBrowser)];
                (caller.CtrlAction as _CtrlActionMapBrowser).Run(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {

                // Any active dataset that is not Tabular is enough to enable the command.
                if (Application.ActiveDatasets.Length > 0)
                {
                    Dataset[] datasets = Application.ActiveDatasets;
                    foreach (Dataset dataset in datasets)
                    {
                        if (dataset.Type != DatasetType.Tabular)
                        {
                            enable = true;
                            break;
                        }
                    }
                   
                }
                //目录条件下可用                
                if (!enable)
                {
                    // Fallback when no dataset qualifies: if the workspace tree cannot be
                    // obtained, the exception is swallowed and the command stays disabled.
                    WorkspaceControl workspaceTree = UI.CommonToolkit.GetWorkspaceManager();
                    Form mainForm = Application.ActiveApplication.MainForm as Form;
                    if (workspaceTree.SelectedNodes.Length > 0)
                    {
                        // Only the first selected node is checked, and its node type must equal
                        // this single-bit value exactly.
                        enable = (((long)(workspaceTree.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == (long)((long)1 << 33))); //Root
                    }


                }
            }
            catch
            { }

            return enable;
        }

    }


}
