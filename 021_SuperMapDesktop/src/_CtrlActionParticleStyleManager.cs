/*
 * Action that shows and activates the dock bar registered for _ParticlePropertiesContainer. It is
 * always enabled and never shown checked.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	internal class _CtrlActionParticleStyleManager : CtrlAction
	{
		public _CtrlActionParticleStyleManager() :
			base()
		{
		}

		public _CtrlActionParticleStyleManager(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		// 执行操作：打开粒子系统属性设置管理界面		
		public override void Run()
		{
			try
			{				
				IDockBarManager dockBarManager = Application.ActiveApplication.MainForm.DockBarManager;
				IDockBar dockBar = dockBarManager[typeof(_ParticlePropertiesContainer)];
				// If the manager has no bar for that type, Run does nothing. Any exception has
				// only its stack trace written to the output.
				if (dockBar != null)
				{
					dockBar.Visible = true;
					dockBar.Active();
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace);
			}

		}

		public override bool Enable()
		{
			return true;
		}

		public override CheckState Check()
		{
			return CheckState.Unchecked;
		}
	}
}
