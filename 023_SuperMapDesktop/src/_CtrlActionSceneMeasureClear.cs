/*
 * Scene measuring button that removes the marks left by earlier measurements. It never shows as
 * checked. It is enabled only while the active form is a scene and SceneMeasure reports marks to
 * clear; any error in that test leaves it disabled.
 */
using System;

using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 三维量算测项中清除量算点标的动作
	/// </summary>
	class _CtrlActionSceneMeasureClear : _CtrlActionSceneMeasure
	{
		public _CtrlActionSceneMeasureClear(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
                this.SceneMeasure.ClearMeasureMark();
			}
			catch (System.Exception ex)
			{

				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.formScene);
			}
		}

		public override CheckState Check()
		{
			return CheckState.Unchecked;
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
                IFormScene formScene = Application.ActiveForm as IFormScene;
				if (formScene != null)
				{
                    enable = this.SceneMeasure.NeedClearMeasureMark();
                }
			}
			catch
			{
			}
			return enable;
		}
	}
}
