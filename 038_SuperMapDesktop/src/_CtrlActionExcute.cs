/*
 * Toolbar action that runs the analysis held by whichever panel is current in the docked parameter
 * container. Run tries the 2D parameter control first and falls back to the 3D one; if neither
 * matches, nothing runs. Enable is true only when the active net form has an active net instance
 * on either its 2D or its 3D net layer.
 */
namespace SuperMap.Desktop
{
	using SuperMap.UI;
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;

	/// <summary>
	/// 执行分析
	/// </summary>
	internal class _CtrlActionExcute : CtrlAction
	{
		public _CtrlActionExcute()
			: base()
		{
		}

		public _CtrlActionExcute(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				IDockBar item = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
				if (item != null)
				{
					_AnalystParameterContainer container = item.Control as _AnalystParameterContainer;
					if (container != null && container.CurrentControl != null)
					{
						_AnalystParameter parameter = container.CurrentControl as _AnalystParameter;
						if (parameter != null)
						{
							parameter.Run();
						}
						else
						{
							_AnalystParameter3D parameter3D = container.CurrentControl as _AnalystParameter3D;
							if (parameter3D != null)
							{
								parameter3D.Run();
							}	
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				// A failed run is written to the output window as a stack trace, so the exception
				// does not propagate.
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

		public override bool Enable()
		{
			bool result = false;
			try
			{
				// Any exception from this lookup or the checks below is swallowed by the empty
				// catch, so result stays false.
				NetForm item = NetworkAnalyst.NetworkAnalystManager.NetForms[NetworkAnalyst.NetworkAnalystManager.ActiveForm];
				if (item != null) 
				{
					if (item.ActiveNetLayer != null && item.ActiveNetLayer.ActiveNetInstance != null)
					{
						result = true;
					}
					else if (item.ActiveNetLayer3D != null && item.ActiveNetLayer3D.ActiveNetInstance != null)
					{
						result = true;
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
