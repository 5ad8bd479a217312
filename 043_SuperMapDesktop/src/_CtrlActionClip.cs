/*
 * Opens the overlay analysis dialog preset to clip, and enables the command only while the
 * workspace holds a datasource that is both connected and writable.
 */
using System;
namespace SuperMap.Desktop
{
	internal class _CtrlActionClip : CtrlAction
	{
		public _CtrlActionClip()
		{
		}

		public override void Run()
		{
			try
			{
				_FormOverlayAnalyst _FromOverlayAnalyst = new _FormOverlayAnalyst();
				_FromOverlayAnalyst.OverlayAnalystType = OverlayAnalystMethod.Clip;
				_FromOverlayAnalyst.ShowDialog();
			}
			catch (Exception ex)
			{
				// Only the stack trace is written to the application output, as an exception
				// entry.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
				{
					// The loop stops at the first match; an empty workspace or any thrown error
					// leaves enable false.
					if (!Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly && Application.ActiveApplication.Workspace.Datasources[i].IsConnected)
					{
						enable = true;
						break;
					}
				}
			}
			catch
			{
			}
			return enable;
		}
    }
}
