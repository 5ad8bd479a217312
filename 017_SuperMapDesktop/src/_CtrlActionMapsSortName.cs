/*
 * Sorts the selected workspace tree nodes by name using _DatasetNameCompare, logging start and
 * success only when a selection exists. Enable allows this only when the workspace holds more than
 * one map and the first selected node is of the Maps type.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Desktop.UI;
	using SuperMap.UI;

	internal class _CtrlActionMapsSortName : CtrlAction
	{
		public _CtrlActionMapsSortName() { }

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapView_Maps_SortName);

				WorkspaceControl workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();

				// With nothing selected, Run records only the FunctionRun call and skips the start
				// and success pair.
				if (workspaceManager.SelectedNodes.Length > 0)
				{
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.MapView_Maps_SortName);

					for (int i = 0; i < workspaceManager.SelectedNodes.Length; i++)
					{
						WorkspaceTreeNodeBase maps = workspaceManager.SelectedNodes[i] as WorkspaceTreeNodeBase;
						workspaceManager.WorkspaceTree.SortNodes(maps, new _DatasetNameCompare());
					}

					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapView_Maps_SortName);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapView_Maps_SortName);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				WorkspaceControl workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
				if (Application.ActiveApplication.Workspace.Maps.Count > 1)
				{
					// An empty selection throws on index 0, and a node that is not a
					// WorkspaceTreeNodeBase throws on the cast; both reach the empty catch and
					// leave the command disabled.
					enable = (((WorkspaceTreeNodeBase)workspaceManager.SelectedNodes[0]).NodeType == WorkspaceTreeNodeDataType.Maps);
				}
			}
			catch
			{
			}
			return enable;
		}
	}
}
