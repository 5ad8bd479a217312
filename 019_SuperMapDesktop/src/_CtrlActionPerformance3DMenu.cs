/*
 * Menu action for 3D performance diagnosis. Run records the run and start with the user-info
 * manager, gets scenes from GetSecnes, passes them to the inherited Diagnosis, and then records
 * success. Any escaping exception is written to the output, tagged with the function ID.
 */
using System;

namespace SuperMap.Desktop
{
	internal partial class _CtrlActionPerformance3DMenu : _CtrlActionPerformance3D
	{
		public _CtrlActionPerformance3DMenu()
			: base()
		{
		}

		public _CtrlActionPerformance3DMenu(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Performance3DDiagnosis);
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Performance3DDiagnosis);
				var scenes = this.GetSecnes();
				this.Diagnosis(scenes);
				Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Performance3DDiagnosis);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Performance3DDiagnosis);
			}
		}
	}
}
