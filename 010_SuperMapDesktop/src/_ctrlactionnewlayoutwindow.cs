/*
 * Opens a layout window for each layout template selected in the workspace tree by passing each
 * node's Name to the shared new-layout action. Enable allows this only when the first selected
 * node is a layout template.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口， 打开布局浏览窗口的按钮类
	/// </summary>
	class _CtrlActionNewLayoutWindow : CtrlAction
	{	
		public _CtrlActionNewLayoutWindow()
		{
		}

		/// <summary>
		/// 覆盖父类的Run方法，实现打开“布局浏览窗口”的功能。
		/// </summary>
		public override void Run()
		{
			try
			{
				WorkspaceControl workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
				IFormMain mainForm = Application.ActiveApplication.MainForm;
				IBaseItem baseItem = mainForm.RibbonManager[typeof(_CtrlActionNewLayout)];
				// Every selected node is passed on, although Enable has checked only the first
				// node's type.
				foreach (WorkspaceTreeNodeBase node in workspaceManager.SelectedNodes)
				{
					(baseItem.CtrlAction as _CtrlActionNewLayout).Run(node.Name);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				WorkspaceControl workspaceManager = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager();
				// With nothing selected, or when there is no workspace tree and the access throws,
				// the button stays disabled.
				if (workspaceManager.SelectedNodes.Length >= 1)
				{
					enable = (workspaceManager.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.TemplateElement;
				}
			}
			catch
			{
			}
			return enable;
		}
	}
}
