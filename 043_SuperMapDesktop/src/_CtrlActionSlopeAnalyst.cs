/*
 * Shows the realspace spatial analyst dock bar set to slope analysis. Run finds the dock bar that
 * hosts RealspaceSpatialAnalystControlsContainer, makes it visible, selects the Slope type, adds
 * an analysis instance and activates the bar. Any exception is written to the application output
 * as an error stack trace.
 */
using System;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 坡度分析按钮
	/// </summary>
	internal class _CtrlActionSlopeAnalyst : _CtrlActionRealspaceSpatialAnalyst
	{
		public _CtrlActionSlopeAnalyst(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
			: base(caller, formClass)
		{
		}

		#region 继承自父类的方法

		/// <summary>
		/// 重写父类的 AnalystType 属性
		/// </summary>
		public override RealspaceSpatialAnalystType AnalystType
		{
			get
			{
				return RealspaceSpatialAnalystType.Slope;
			}
		}

		/// <summary>
		/// 重写父类的 Run 方法，选中坡度分析类型并添加分析实例
		/// </summary>
		public override void Run()
		{
			try
			{
				// If no such dock bar is registered, the lookup yields null and Run does nothing.
				SuperMap.Desktop.IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(RealspaceSpatialAnalystControlsContainer)];
				if (dockBar != null)
				{
					dockBar.Visible = true;
					SuperMap.Desktop.RealspaceSpatialAnalystControlsContainer control = dockBar.Control as SuperMap.Desktop.RealspaceSpatialAnalystControlsContainer;
					// The Slope node is selected before AddAnalystInstance is called.
					control.SelectAnalystTypeNode(RealspaceSpatialAnalystType.Slope);
					control.AddAnalystInstance();
					dockBar.Active();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
			}
		}

		#endregion

	}
}
