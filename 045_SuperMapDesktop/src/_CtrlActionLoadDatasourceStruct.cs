/*
 * Menu action that loads datasource structure for a datasource node selected in the workspace
 * tree. Enable allows it only when four things hold: exactly one tree node is selected, that node
 * is a datasource, the datasource is not read-only, and the workspace holds at least two
 * datasources. Run rechecks only the single selection and the node type before opening the
 * load-structure dialog modally for that datasource. It therefore depends on Enable for the other
 * conditions.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 加载数据源结构信息事件类
    /// </summary>
    internal class _CtrlActionLoadDatasourceStruct : CtrlAction
    {
        public _CtrlActionLoadDatasourceStruct()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                SuperMap.Desktop.UI.WorkspaceControlManager workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl.SelectedNodes.Length == 1)
                {
                    SuperMap.UI.WorkspaceTreeNodeBase selectNode = workspaceControl.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    if (selectNode.NodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Datasource)
                    {
                        // The datasource is taken from the node's data, and the second constructor
                        // argument is passed as null.
                        _FormLoadDatasourceStruct oldDatasourceStructFrom = new _FormLoadDatasourceStruct(selectNode.GetData() as SuperMap.Data.Datasource, null);
                        oldDatasourceStructFrom.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override bool Enable()
        {
            // Any exception while reading the selection or the workspace leaves the item disabled.
            bool enable = false;
            try
            {
                SuperMap.Desktop.UI.WorkspaceControlManager workspaceControl = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceControl.SelectedNodes.Length == 1)
                {
                    SuperMap.UI.WorkspaceTreeNodeBase selectNode = workspaceControl.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    // If the workspace has only one datasource, the item stays disabled even when
                    // that datasource is selected and writable.
                    if (Application.ActiveApplication.Workspace.Datasources.Count >= 2 && selectNode.NodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Datasource)
                    {
                        SuperMap.Data.Datasource currentDatasource = selectNode.GetData() as SuperMap.Data.Datasource;
                        if (!currentDatasource.IsReadOnly)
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
    }
}
