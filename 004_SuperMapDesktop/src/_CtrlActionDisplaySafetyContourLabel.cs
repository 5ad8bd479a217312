/*
 * Toggle button for safety contour labels on the active map. Run flips
 * ChartSetting.DisplaySafetyContourLabel and redraws, Check mirrors that flag as the button state,
 * and Enable requires a chart layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 显示安全等深线标注按钮
	/// </summary>
	internal class _CtrlActionDisplaySafetyContourLabel : CtrlAction
	{
		public _CtrlActionDisplaySafetyContourLabel()
		{
		}

		public _CtrlActionDisplaySafetyContourLabel(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		public override void Run()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplaySafetyContourLabel);
				IFormMap formMap = Application.ActiveForm as IFormMap;

				// Inverts the current value, so each click switches the setting. The refresh is
				// needed for the change to appear on the map.
				formMap.MapControl.Map.ChartSetting.DisplaySafetyContourLabel = !formMap.MapControl.Map.ChartSetting.DisplaySafetyContourLabel;
				formMap.MapControl.Map.Refresh();

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplaySafetyContourLabel);
			}
		}

		public override bool Enable()
		{
			bool enable = true;
			try
			{
				FormMap formMap = _PluginMapView.CurrentFormMap;
				// Enable checks _PluginMapView.CurrentFormMap, while Run and Check use
				// Application.ActiveForm.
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

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;

                // Any failure, such as no map form being active, leaves the button Unchecked.
                state = formMap.MapControl.Map.ChartSetting.DisplaySafetyContourLabel ? CheckState.Checked : CheckState.Unchecked;
            }
            catch
            {
            }
            return state;
        }
	}
}
