/*
 * Menu action that opens the interpolation dialog set to universal kriging and waits until it
 * closes; the action is enabled only when the workspace holds at least one datasource.
 */
using System;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
	internal class _CtrlActionInterpolatorUniversalKriging : CtrlAction
	{
		public _CtrlActionInterpolatorUniversalKriging()
			: base()
		{ 
		}

		public override void Run()
		{
			try
			{
				_FormInterpolationAnalyst _form = new _FormInterpolationAnalyst(InterpolationAlgorithmType.UniversalKriging);
				_form.ShowDialog();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enabled = false;
			// Any exception during the check leaves the action disabled.
			try
			{
				enabled = Application.ActiveApplication.Workspace.Datasources.Count > 0;
			}
			catch
			{
			}

			return enabled;
		}
	}
}
