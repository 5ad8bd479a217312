/*
 * Opens the chart properties dock bar for the active map. Run shows and activates the bar, builds
 * its control if that control is absent or disposed, and then hands the active map form to the
 * control. Enable requires a map with a chart layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 海图图层属性面板
	/// </summary>
	internal class _CtrlActionChartProperties : CtrlAction
	{
		public _CtrlActionChartProperties()
		{
		}

		public _CtrlActionChartProperties(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				IDockBar barChartProperties = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlChartProperties)];
				if (barChartProperties != null)
				{
					barChartProperties.Visible = true;
					barChartProperties.Active();
				}
				// The control is rebuilt after a dispose so the cast below finds a live
				// _ControlChartProperties.
				if (barChartProperties.Control == null || barChartProperties.Control.IsDisposed)
				{
					barChartProperties.Build();
				}

				_ControlChartProperties controlProperties = barChartProperties.Control as _ControlChartProperties;
				// The map is set last, after any build, so it goes to the control that will
				// actually be displayed.
				controlProperties.FormMap = Application.ActiveForm as IFormMap;
				
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override bool Enable()
		{
			bool enable = true;
			try
			{
				FormMap formMap = Application.ActiveForm as FormMap;
				if (formMap == null || formMap.MapControl == null || formMap.MapControl.Map == null || !formMap.MapControl.Map.ContainLayerChart())
				{
					enable = false;
				}
				
			}
			catch
			{
			}
			return enable;

		}
	}
}
