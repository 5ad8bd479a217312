/*
 * Menu action that closes every datasource of the active workspace. It is enabled only while the
 * workspace has at least one datasource.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 用于工作空间管理器弹出的右键菜单的菜单项“关闭所有数据源”的事件处理类
	/// </summary>
	internal class _CtrlActionDatasourcesClose : CtrlAction

	{
		public _CtrlActionDatasourcesClose()
		{
		}

		public override void Run()
		{
			try
			{
				// Every datasource is copied by index into a list and handed to
				// _Toolkit.CloseDatasources as one array. Errors are logged to the application
				// output.
				List<Datasource> listDatasources = new List<Datasource>();
				for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
				{
					listDatasources.Add(Application.ActiveApplication.Workspace.Datasources[i]);
				}
				_Toolkit.CloseDatasources(listDatasources.ToArray());
			}
			catch (Exception ex)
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
				// Any exception while reading the count leaves the action disabled.
				if (Application.ActiveApplication.Workspace.Datasources.Count > 0)
				{
					enable = true;
				}
			}
			catch
			{
			}

			return enable;
		}
	}
}
