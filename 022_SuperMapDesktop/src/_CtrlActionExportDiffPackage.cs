/*
 * Datasource context-menu command that opens the package export dialog for one datasource. Run
 * acts only when the workspace has at least one datasource and exactly one workspace-tree node is
 * selected, and that node is a datasource node. The datasource taken from that node is handed to
 * the dialog before it is shown modally. Any exception is written to the application output
 * instead of propagating.
 */
namespace SuperMap.Desktop
{
	using System;
	using SuperMap.Data;
	using SuperMap.Data.Conversion;
    using SuperMap.Desktop.UI;
    using SuperMap.UI;
    using SuperMap.Mapping;
    using System.Windows.Forms;

	/// <summary>
	/// 数据源右键菜单上，导出到各个格式数据包
	/// </summary>
	internal class _CtrlActionExportDiffPackage : CtrlAction
	{
		public _CtrlActionExportDiffPackage()
		{
		}
		public _CtrlActionExportDiffPackage(IBaseItem caller, IForm formClass)
			:base(caller, formClass)
		{
		}
		public override void Run()
		{
            try
            {
                if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
                {
                    WorkspaceControlManager workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
                    if (workspaceManager.WorkspaceTree.SelectedNodes.Length == 1)
                    {
                        // A node that is not a WorkspaceTreeNodeBase yields null here, and the
                        // exception from reading its NodeType ends in the catch below.
                        WorkspaceTreeNodeBase node = workspaceManager.WorkspaceTree.SelectedNodes[0] as WorkspaceTreeNodeBase;
                        if (node.NodeType == WorkspaceTreeNodeDataType.Datasource)
                        {
                            SuperMap.Data.Datasource datasource = node.GetData() as SuperMap.Data.Datasource;
                            _FormExportDifferentPackage f = new _FormExportDifferentPackage();
                            f.SourceDatasource = datasource;
                            f.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        public override bool Enable()
        {
            return false;
        }
    }
}
