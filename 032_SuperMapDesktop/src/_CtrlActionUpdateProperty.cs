/*
 * A menu action that records usage and opens the batch attribute update dialog. It is enabled
 * whenever the workspace has at least one datasource, whether or not any of them is writable.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 批量修改指定数据集的属性数据。
	/// </summary>
	internal class _CtrlActionUpdateProperty : CtrlAction
	{
		/// <summary>
		/// 构造函数，初始化一个批量修改指定数据集的属性数据实例。
		/// </summary>
		public _CtrlActionUpdateProperty()
		{
		}

		/// <summary>
		/// 构造函数，初始化一个批量修改指定数据集的属性数据实例。
		/// </summary>
		public _CtrlActionUpdateProperty(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// 批量修改指定数据集的属性数据的入口方法，执行相应的操作。
		/// </summary>
		public override void Run()
		{
			try
			{
				// Usage is recorded before the form is built, so a failure while constructing the
				// dialog still counts as a run.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.UpdateProperty);
				_FormUpdateProperty frmUpdateProperty = new _FormUpdateProperty();
				frmUpdateProperty.ShowDialog();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace);
			}
		}

		/// <summary>
		/// 返回一个值，该值表示批量修改指定数据集的属性数据是否可用。
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// A null workspace or any other exception leaves the result false.
				enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
			}
			catch
			{
			}
			return enable;
		}
	}
}
