/*
 * Ribbon action that opens the column-update dialog for the active tabular window, modal over the
 * main form. Enable needs a recordset whose dataset is not read-only, at least one row, and a
 * recordset that is not read-only itself.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 更新列。属性表中更新选中的列的值。
	/// </summary>
	internal class _CtrlActionTabularUpdataColumn : _CtrlActionTabularBase
	{
		#region constructed function...
		public _CtrlActionTabularUpdataColumn()
		{ }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="caller"></param>
		/// <param name="formClass"></param>
		public _CtrlActionTabularUpdataColumn(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{ }
		#endregion

		#region public overried functions...

		/// <summary>
		/// 执行更新列的方法，弹出更新列窗体
		/// </summary>
		public override void Run()
		{
			try
			{
				base.Run();
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TabularUpdataColumn);
				
				IFormSuperTabular formTabular = Application.ActiveForm as IFormSuperTabular;
				UI.SuperTabular superTabularControl = formTabular.SuperTabular as UI.SuperTabular;

				// Hands off to the private overload, which has its own catch, so dialog failures
				// are logged there and not in the catch below.
				Run(superTabularControl);
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Error);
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
				// Example: a writable dataset with RowCount 0 first sets true here, then the check
				// below resets it to false.
				if (formTabular.SuperTabular.Recordset != null && !formTabular.SuperTabular.Recordset.Dataset.IsReadOnly)
				{
					// If reading the field infos throws, enable stays false through the empty
					// catch.
					formTabular.SuperTabular.Recordset.GetFieldInfos();
					enable = true;
				}
				// With a null recordset and rows present, the else branch dereferences it and the
				// catch leaves enable false.
				if (formTabular.SuperTabular.RowCount <= 0)
				{
					enable = false;
				}
				else if (formTabular.SuperTabular.Recordset.IsReadOnly)
				{
					enable = false;
				}
			}
			catch
			{
			}

			return enable;
		}
		#endregion

		#region private functions...
		private void Run(UI.SuperTabular tabularControl)
		{
			try
			{
				_FormTabularUpdataColumn formColumnUpdata = new _FormTabularUpdataColumn();
				formColumnUpdata.TabularControl = tabularControl;
				formColumnUpdata.ShowDialog(Application.ActiveApplication.MainForm as Form);
			}
			catch (Exception e)
			{
				Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Error);
			}
			
		}
		#endregion
	}
}
