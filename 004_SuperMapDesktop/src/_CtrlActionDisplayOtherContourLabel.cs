/*
 * Ribbon action that toggles the other contour labels on the active chart map. Check mirrors the
 * current flag. Enable requires a map with a chart layer whose chart display mode is Other.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	internal class _CtrlActionDisplayOtherContourLabel : CtrlAction
	{
        public _CtrlActionDisplayOtherContourLabel()
            : base()
		{ 
		}

        public _CtrlActionDisplayOtherContourLabel(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
		}

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayOtherContourLabel);
                IFormMap mapForm = Application.ActiveForm as IFormMap;

                // Inverts the current flag and redraws, so each click alternates the labels on and
                // off.
                mapForm.MapControl.Map.ChartSetting.DisplayOtherContourLabel = !(mapForm.MapControl.Map.ChartSetting.DisplayOtherContourLabel);
                mapForm.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayOtherContourLabel);
            }
		}

		public override bool Enable()
		{

            bool enable = true;
            try
            {
                FormMap activeMapForm = _PluginMapView.CurrentFormMap;
                if (activeMapForm == null || activeMapForm.MapControl == null || activeMapForm.MapControl.Map == null || !activeMapForm.MapControl.Map.ContainLayerChart())
                {
                    enable = false;
                }

                // Because enable is tested first, a missing form or map short-circuits before
                // DisplayModeChart is read. A map with a chart layer but any mode other than Other
                // is still disabled.
                if (enable && activeMapForm.MapControl.Map.ChartSetting.DisplayModeChart == DisplayModeChart.Other)
                {
                    enable = true;
                }
                else
                {
                    enable = false;
                }
            }
            catch
            {
            }
            return enable;
		}
		public override CheckState Check()
		{
            CheckState check = CheckState.Unchecked;
			
			try
			{
				IFormMap mapForm = Application.ActiveForm as IFormMap;
                // Checked exactly when the flag is true. If the active form is not a map, the
                // exception leaves the result unchecked.
                check = mapForm.MapControl.Map.ChartSetting.DisplayOtherContourLabel ? CheckState.Checked : CheckState.Unchecked;
			}
			catch
			{
			}
			return check;
		}
	}
}
