/*
 * Opens a layout window for the layout templates selected in the workspace tree, or creates a new
 * layout through the shared new-layout action when none is selected. Run(string) activates an open
 * layout window whose title matches the name. Otherwise it creates a window, zooms it to the whole
 * paper and marks it unmodified, and records start and success with the user-activity manager.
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
	class _CtrlActionBrowserLayout : CtrlAction
	{
		public _CtrlActionBrowserLayout()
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
				if (workspaceManager != null)
				{
					// Only the first selected node's type is tested: if nothing is selected, or
					// that node is not a layout template, a new layout is made; otherwise each
					// selected node is opened by its text.
					if (workspaceManager.SelectedNodes.Length == 0 ||
						(workspaceManager.SelectedNodes[0] as WorkspaceTreeNodeBase).NodeType != WorkspaceTreeNodeDataType.TemplateElement)
					{
						/// 调用公共CtrlAction打开一个新的布局
						IBaseItem baseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionNewLayout)];
						(baseItem.CtrlAction as _CtrlActionNewLayout).Run();
					}
					else
					{
						foreach (WorkspaceTreeNodeBase node in workspaceManager.SelectedNodes)
						{
							Run(node.Text);
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public void Run(string strLayoutName)
		{	
			// 在打开窗口的过程当中，变换鼠标形状
			Form form = Application.ActiveApplication.MainForm as Form;
			// The main form shows a wait cursor while opening; the reset comes after the catch, so
			// the cursor returns to default even when opening fails.
			form.Cursor = Cursors.WaitCursor;
			try
			{
				// 记录用户操作
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutBrowserLayout);


				Workspace workspace = Application.ActiveApplication.Workspace;
				if (strLayoutName.Length == 0)
				{
                    // An empty name is replaced by a free layout name from LayoutWrap.
                    strLayoutName = CommonToolkit.LayoutWrap.GetAvailableLayoutName(strLayoutName, false);
				}
				
				Form existedFormLayout = _Toolkit.GetFormByTitle(strLayoutName, NewWindowType.WindowType_Layout);

                if (existedFormLayout == null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutBrowserLayout);
                    FormLayout childForm = new FormLayout(strLayoutName);
                    childForm.Show();
					childForm.MapLayoutControl.MapLayout.ZoomToPaper();
					// Cleared after the zoom so the freshly opened layout starts out unmodified.
					childForm.MapLayoutControl.MapLayout.IsModified = false;

					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutBrowserLayout);
                }
                else
                {
                    //这里的直接打开是打开一个已经存在的窗口
                    existedFormLayout.Activate();
                }
            }
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutBrowserLayout);
			}
			form.Cursor = Cursors.Default;
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Always true; nothing in the try block can fail.
				enable = true;
			}
			catch
			{
			}
			return enable;
		}
	}
}
