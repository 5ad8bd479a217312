/*
 * Ribbon action for reconnecting a datasource. Run does nothing; Enable decides availability from
 * the workspace tree selection.
 */
namespace SuperMap.Desktop
{
	/// <summary>
	/// 数据源重连控件动作类
	/// </summary>
	internal class _CtrlActionDatasourceReconnect : CtrlAction
	{
		public _CtrlActionDatasourceReconnect()
			: base()
		{
		}

		public override void Run()
		{

		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				SuperMap.UI.WorkspaceControl workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
				if (workspaceManager != null && workspaceManager.SelectedNodes.Length > 0)
				{
					SuperMap.UI.WorkspaceTreeNodeBase node = workspaceManager.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
					// Only the first selected node is checked. If that node is not a
					// WorkspaceTreeNodeBase, the cast gives null, reading NodeType throws, and the
					// catch leaves the action disabled.
					if (node.NodeType == SuperMap.UI.WorkspaceTreeNodeDataType.DatasourceNode || Application.ActiveDatasets.Length > 0)
					{
						enable = true;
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
