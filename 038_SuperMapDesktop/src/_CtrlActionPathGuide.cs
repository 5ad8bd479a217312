/*
 * Toolbar action that shows or hides the docked path-guide panel and appears checked while that
 * panel is visible. Run flips the dock bar's visibility and activates the bar only when the flip
 * has just shown it, bracketing the work with FunctionRun and FunctionSuccess usage reporting.
 * Check reads the same dock bar's Visible flag. Enable looks at the active map window and turns on
 * as soon as any of its layers holds a network dataset.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;
    using SuperMap.UI;
    using SuperMap.Realspace.NetworkAnalyst;
    using SuperMap.Mapping;
    using SuperMap.Data;

	/// <summary>
	/// 显示或隐藏方向指引面板
	/// </summary>
	internal class _CtrlActionPathGuide : CtrlAction
	{
		public _CtrlActionPathGuide()
			: base()
		{
		}

		public _CtrlActionPathGuide(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetworkAnalystPathGuide);
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlPathGuideContainer)];
				if (dockbar != null)
				{
					// The toggle relies on the current state: a visible bar becomes hidden, and a
					// hidden one becomes shown.
					dockbar.Visible = !dockbar.Visible;
					if (dockbar.Visible)
					{
						dockbar.Active();
					}
				}
                // Reached only if nothing above throws; otherwise the catch reports the exception
                // against the same function ID and success is never recorded.
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NetworkAnalystPathGuide);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.NetworkAnalystPathGuide);
            }
		}

		/// <summary>
		/// A missing dock bar, or any exception while reading it, leaves the item unchecked.
		/// </summary>
		public override CheckState Check()
		{
            CheckState result = CheckState.Unchecked;
			try
			{
                IDockBar dockbar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlPathGuideContainer)];
				if (dockbar != null && dockbar.Visible)
				{
					result = CheckState.Checked;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return result;
		}

		public override bool Enable()
		{
			bool result = false;
			try
			{

                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null && formMap.MapControl != null)
                {
                    // The loop stops at the first network layer; an exception raised while walking
                    // the layers is swallowed below, leaving the action disabled.
                    foreach (Layer layer in formMap.MapControl.Map.Layers)
                    {
                        if (layer.Dataset.Type == DatasetType.Network)
                        {
                            result = true;
                            break;
                        }
                    }
                }
			}
            catch
			{
			}

			return result;
		}
	}
}
