/*
 * Ribbon action that opens the go-to-row dialog for the active tabular window; Enable allows it
 * only when the table has at least one row and one column.
 */
using System;
using System.Windows.Forms;

using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 属性列表跳转到行。
	/// </summary>
	internal class _CtrlActionTabularGoTo : _CtrlActionTabularBase
	{
		#region constructed function...
		public _CtrlActionTabularGoTo()
		{ }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="caller"></param>
		/// <param name="formClass"></param>
		public _CtrlActionTabularGoTo(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{ }
		#endregion

		#region public overried functions...
		/// <summary>
		/// 执行跳转到方法
		/// </summary>
		public override void Run()
		{
			try
			{
				base.Run();
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularGoTo);
				
				IFormSuperTabular formTabular = Application.ActiveForm as IFormSuperTabular;

				_FormTabularGoTo formGoTo = new _FormTabularGoTo();
				// The dialog gets the window before ShowDialog, which blocks until the user closes
				// it; a null from a non-tabular form is passed on as is.
				formGoTo.FormTabular = formTabular;
				formGoTo.ShowDialog();
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e, InfoType.Error, FunctionID.TabularGoTo);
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
				// An empty table, with 0 rows or 0 columns, disables it; an exception leaves it
				// false.
				enable = formTabular.SuperTabular.RowCount > 0 && formTabular.SuperTabular.ColumnCount > 0;
			}
			catch
			{
			}

			return enable;
		}
		#endregion
	}
}
