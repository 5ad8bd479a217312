/*
 * Ribbon action that calls Redo on the active tabular window's control and logs the outcome, with
 * Enable mirroring the control's CanRedo flag.
 */
using System;

using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 重做操作
	/// </summary>
	internal class _CtrlActionTabularRedo : _CtrlActionTabularBase
	{
		#region constructed function...
		public _CtrlActionTabularRedo()
		{ }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="caller"></param>
		/// <param name="formClass"></param>
		public _CtrlActionTabularRedo(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{ }
		#endregion

		#region public overried functions...

		/// <summary>
		/// 执行重做的方法
		/// </summary>
		public override void Run()
		{
			try
			{
				base.Run();
				// Run is logged first for every click that gets this far, ahead of the start and
				// outcome pair.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularRedo);
				// Start is logged before Redo, then exactly one of Success or Failed follows from
				// Redo's return value; an exception skips both and goes to the output instead.
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TabularRedo);

				IFormSuperTabular formTabular = Application.ActiveForm as IFormSuperTabular;
				bool success = formTabular.SuperTabular.Redo();

				if (success)
				{
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TabularRedo);
				}
				else
				{
					Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.TabularRedo);
				}
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e, InfoType.Error, FunctionID.TabularRedo);
			}
		}

		/// <summary>
		/// 获取当前按钮是否可用
		/// </summary>
		/// <returns>true为可用，否则不可用</returns>
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				IFormSuperTabular formTabular = Application.ActiveForm as IFormSuperTabular;
				// Any exception, such as from a non-tabular active form, leaves the button
				// disabled.
				enable = formTabular.SuperTabular.CanRedo;
			}
			catch
			{
			}
			return enable;
		}
		#endregion
	}
}
