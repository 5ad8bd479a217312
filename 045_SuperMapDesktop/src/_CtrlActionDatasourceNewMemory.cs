/*
 * Command action that opens _FormDatasourceNewMemory as a modal dialog and writes the stack trace
 * of any exception from it to the application output. The command is always enabled and always
 * reports Unchecked.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.Windows.Forms;
	using SuperMap.Data;
	using SuperMap.UI.Controls;

	
	internal class _CtrlActionDatasourceNewMemory : CtrlAction
	{
		public _CtrlActionDatasourceNewMemory(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{ }

		public override void Run()
		{
			try
			{
				_FormDatasourceNewMemory formNewMemoryDatasource = new _FormDatasourceNewMemory();
				formNewMemoryDatasource.ShowDialog();
			}
			catch (System.Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace);
			}
		}

		public override bool Enable()
		{
			return true;
		}

		public override System.Windows.Forms.CheckState Check()
		{
			System.Windows.Forms.CheckState isChecked = CheckState.Unchecked;

			return isChecked;
		}
	}
}
