/*
 * Menu action for the workspace manager that is always enabled. On construction it subscribes to
 * the active workspace's Opened event through a WeakWorkspaceOpenedEventHandler wrapper. The
 * wrapper carries a RemoveDelegateCode callback that can detach it from that event.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 用于工作空间管理器弹出的右键菜单的菜单项“重命名”的事件处理类
	/// （用于改变工作空间管理器根节点，即工作空间的名称）
	/// </summary>
	internal class _CtrlActionRenameWorkspace : CtrlAction
	{
		/// <summary>
		/// Keeping the wrapped delegate in a field means it stays referenced for as long as this
		/// action does.
		/// </summary>
		SuperMap.Data.WorkspaceOpenedEventHandler WeakWorkspaceOpenedDelegate;

		public _CtrlActionRenameWorkspace()
		{
			try
			{
				SuperMap.UI.WorkspaceControl manager = UI.CommonToolkit.GetWorkspaceManager();

				WeakWorkspaceOpenedDelegate = new WorkspaceOpenedEventHandler(this.Workspace_Opened);
				// The subscription goes through the wrapper rather than the plain delegate.
				// Failures during setup are logged and leave the action unsubscribed.
				Application.ActiveApplication.Workspace.Opened += (WorkspaceOpenedEventHandler)new WeakWorkspaceOpenedEventHandler(WeakWorkspaceOpenedDelegate)
				{
					// The lambda receives the wrapper as its argument and detaches exactly that
					// instance from the current workspace's Opened event.
					RemoveDelegateCode = (weakWorkspaceOpenedEventHandler) =>
					{
						// 解决工作空间重置后，工作空间的重命名事件没有生效问题
						Application.ActiveApplication.Workspace.Opened -= weakWorkspaceOpenedEventHandler;
					}
				};
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}

		void Workspace_Opened(object sender, SuperMap.Data.WorkspaceOpenedEventArgs e)
		{
			try
			{
				SuperMap.UI.WorkspaceControl manager = UI.CommonToolkit.GetWorkspaceManager();
			}
			catch { }
		}

		public override void Run()
		{
			try
			{
				SuperMap.UI.WorkspaceControl manager = UI.CommonToolkit.GetWorkspaceManager();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Nothing in the try can throw, so Enable returns true.
				enable = true;
			}
			catch
			{
			}
			return enable;
		}


		private void CtrlActionWorkspaceName_WorkspaceRenamed(object sender, _WorkspaceRenamedCtrlActionEventArgs e)
		{
			try
			{
				SuperMap.UI.WorkspaceControl manager = UI.CommonToolkit.GetWorkspaceManager();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				Debug.PrintStackTrace(ex.StackTrace);
			}
		}

		#region TreeNodeBand 重命名方法

		private void NodeWorkspace_WorkspaceRenamed(object sender, WorkspaceRenamedEventArgs e)
		{
		}
		#endregion
	}
}
