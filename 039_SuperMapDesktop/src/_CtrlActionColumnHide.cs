/*
 * Ribbon action that hides the selected columns of the active tabular window: Run logs the call
 * and passes the control's selected field names to HideFields, and Enable decides from the current
 * selection whether hiding can apply.
 */
using System;

using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 属性列表列隐藏
	/// </summary>
	internal class _CtrlActionColumnHide : _CtrlActionTabularBase
	{
		#region constructed function...
		public _CtrlActionColumnHide()
		{ }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="caller"></param>
		/// <param name="formClass"></param>
		public _CtrlActionColumnHide(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{ }
		#endregion

		#region public overried functions...
		/// <summary>
		/// 执行隐藏列的方法
		/// </summary>
		public override void Run()
		{
			try
			{
				base.Run();
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularColumnHide);
				
				IFormSuperTabular formTabular = Application.ActiveForm as IFormSuperTabular;
				formTabular.SuperTabular.HideFields(formTabular.SuperTabular.SelectedFieldNames);
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e, InfoType.Error, FunctionID.TabularColumnHide);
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
				// Example: 10 columns with 3 hidden and one full column selected gives true; with
				// all 10 hidden, only a cell selection with no full rows still enables it.
				enable = (formTabular.SuperTabular.SelectedFullColumns.Count > 0 && formTabular.SuperTabular.HiddenColumns.Length != formTabular.SuperTabular.ColumnCount) ||
					(formTabular.SuperTabular.SelectedFullRows.Count == 0 && formTabular.SuperTabular.SelectedCells.Count != 0);
			}
			catch
			{
			}
			// Any exception, such as from a non-tabular active form, leaves this false.
			return enable;
		}
		#endregion
	}
}
