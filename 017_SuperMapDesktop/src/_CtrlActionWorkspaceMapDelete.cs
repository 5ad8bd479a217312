/*
 * Deletes the maps selected in the workspace tree. Run gathers the display text of every selected
 * node and passes all the names to MapWrap.DeleteMaps in a single call, logging any exception.
 * Enable checks the first selected node only, allowing the command when that node is a map node;
 * any exception leaves it disabled.
 */
using System;
using System.Collections.Generic;

using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 工作空间视图删除地图动作类
	/// </summary>
	class _CtrlActionWorkspaceMapDelete : CtrlAction
	{
		public _CtrlActionWorkspaceMapDelete()
		{
			
		}

		public override void Run()
		{
			try
			{
                UI.WorkspaceControlManager workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                System.Windows.Forms.TreeNode[] treeNodes = workspaceManager.SelectedNodes;
                List<string> mapNameList = new List<string>();
                foreach (var treeNode in treeNodes)
			    {
			        // Map names come from the node's display Text, not from any data attached to
			        // the node.
			        mapNameList.Add(treeNode.Text);
			    }
                CommonToolkit.MapWrap.DeleteMaps(mapNameList.ToArray());
			}
			catch (Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				UI.WorkspaceControlManager workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceManager.SelectedNodes.Length > 0)
                {
                    SuperMap.UI.WorkspaceTreeNodeBase selectedNode = workspaceManager.SelectedNodes[0] as SuperMap.UI.WorkspaceTreeNodeBase;
                    enable = (selectedNode.NodeType == SuperMap.UI.WorkspaceTreeNodeDataType.Map);
                }
			}
			catch
			{
			}
			return enable;
		}
	}
}
