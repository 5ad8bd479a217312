/*
 * Loads a layout template file chosen by the user into a new layout window. The file name without
 * its extension becomes the layout name, which LayoutWrap adjusts if needed. The name and the file
 * path then go to the shared new-layout action, and start and success are recorded around that
 * call.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 布局浏览窗口，加载版面文件(*.LmxML)文件的按钮类
	/// </summary>
	class _CtrlActionLoadTemplate : CtrlAction
	{
		public _CtrlActionLoadTemplate()
			: base()
		{
		}
		public _CtrlActionLoadTemplate(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			StreamReader streamReader = null;
			try
			{
				// 记录用户操作
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutLoadTemplate);

				OpenFileDialog openFileDlg = new OpenFileDialog();
				openFileDlg.Title = CoreResources.String_OpenFileDialogTitle_InputTemplet;
				openFileDlg.Filter = LayoutViewResources.String_TemplateUltDlgFilter;
				openFileDlg.Multiselect = false;

				// Cancelling the file dialog ends the action with only the run recorded, not a
				// start or success.
				if (openFileDlg.ShowDialog() == DialogResult.OK)
				{
					//记录用户的开始动作
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutLoadTemplate);

					/// 调用公共CtrlAction _CtrlActionNewLayout 窗口
					string layoutName = System.IO.Path.GetFileNameWithoutExtension(openFileDlg.FileName);
					// For example, picking city.xml gives the base name city before the
					// adjustment.
					layoutName = CommonToolkit.LayoutWrap.GetAvailableLayoutName(layoutName, false);
					IBaseItem baseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionNewLayout)];
					(baseItem.CtrlAction as _CtrlActionNewLayout).Run(layoutName, openFileDlg.FileName);

					//记录用户操作
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutLoadTemplate);
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutLoadTemplate);
			}
			finally
			{
				if (streamReader != null)
				{
					streamReader.Close();
				}
			}
		}

		public override bool Enable()
		{
			// Always enabled, because a template can be loaded with no layout window open.
			return true;
		}

		public override CheckState Check()
		{
			CheckState checkState = CheckState.Unchecked;
			return checkState;
		}
	}
}
