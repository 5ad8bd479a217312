/*
 * Ribbon action that brings back the hidden columns of the active tabular window: Run logs the
 * call with the user-info manager and then has the window's tabular control show its hidden
 * fields, while Enable turns the button on when the control reports hidden columns.
 */
using System;

using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 属性列表列取消隐藏
	/// </summary>
	internal class _CtrlActionColumnCancelHide : _CtrlActionTabularBase
	{
		#region constructed function...
		public _CtrlActionColumnCancelHide()
		{ }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="caller"></param>
		/// <param name="formClass"></param>
		public _CtrlActionColumnCancelHide(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{ }
		#endregion

		#region public overried functions...
		/// <summary>
		/// 执行取消隐藏列的方法
		/// </summary>
		public override void Run()
		{
			// A non-tabular active form makes the as-cast yield null, so the call below throws and
			// the exception is sent to the output under this function's ID.
			try
			{
				base.Run();
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularColumnCancelHide);
				
				IFormSuperTabular formTabular = Application.ActiveForm as IFormSuperTabular;
				formTabular.SuperTabular.ShowHiddenFields();
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e, InfoType.Error, FunctionID.TabularColumnCancelHide);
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
				UI.SuperTabular superTabularControl = formTabular.SuperTabular as UI.SuperTabular;

				// 存在隐藏列的时候
				if (superTabularControl.HiddenColumns.Length == superTabularControl.ColumnCount || superTabularControl.HiddenColumns.Length > 0)
				{
					enable = true;
				}
			}
			catch
			{
			}

			return enable;
		}
		#endregion
	}
}
