/*
 * Menu action that opens the field index manager dialog modally and writes the stack trace of any
 * exception to the output window.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 索引管理菜单项
	/// </summary>
	// ReSharper disable once InconsistentNaming
	internal class _CtrlActionFieldIndexManager : CtrlAction
	{
		public _CtrlActionFieldIndexManager()
			: base()
		{
		}

		public _CtrlActionFieldIndexManager(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				_FormFieldIndexManager fieldIndexManager = new _FormFieldIndexManager();
				fieldIndexManager.ShowDialog();
			}
			catch (Exception exception)
			{
                Application.ActiveApplication.Output.Output(exception.StackTrace);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				Datasources dataSources = Application.ActiveApplication.Workspace.Datasources;
				// Stops at the first datasource that is not read-only; no datasources, all of them
				// read-only, or an exception leave the action disabled.
				foreach (Datasource datasource in dataSources)
				{
					if (!datasource.IsReadOnly)
					{
						enable = true;
						break;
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
