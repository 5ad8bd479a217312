/*
 * Ribbon action that switches on both the safety contour labels and the other contour labels of
 * the active chart map. Check reports checked only while both are on. Enable requires a map with a
 * chart layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	internal class _CtrlActionDisplayAllContourLabel : CtrlAction
	{
        public _CtrlActionDisplayAllContourLabel()
            : base()
		{
		}

        public _CtrlActionDisplayAllContourLabel(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
		}

        public override void Run()
        {
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                // Acts only if at least one label set is off, and then turns both on. Run never
                // turns labels off, so clicking while both are on leaves the map unchanged and
                // skips the refresh.
                if (!mapForm.MapControl.Map.ChartSetting.DisplaySafetyContourLabel
                    || !mapForm.MapControl.Map.ChartSetting.DisplayOtherContourLabel)
                {
                    mapForm.MapControl.Map.ChartSetting.DisplaySafetyContourLabel = true;
                    mapForm.MapControl.Map.ChartSetting.DisplayOtherContourLabel = true;
                    mapForm.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to output.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
		}

		public override bool Enable()
		{

            bool enable = true;
            try
            {
                FormMap activeMapForm = _PluginMapView.CurrentFormMap;
                // Disabled when there is no current map form, control or map, or when the map has
                // no chart layer.
                if (activeMapForm == null || activeMapForm.MapControl == null || activeMapForm.MapControl.Map == null || !activeMapForm.MapControl.Map.ContainLayerChart())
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
                // Checked only when both flags are true. If either is off, or the active form is
                // not a map and the access throws, the result stays unchecked.
                if (mapForm.MapControl.Map.ChartSetting.DisplaySafetyContourLabel
                    && mapForm.MapControl.Map.ChartSetting.DisplayOtherContourLabel)
				{
					check = CheckState.Checked;
				}
			}
			catch
			{
			}
			return check;
		}
	}
}
