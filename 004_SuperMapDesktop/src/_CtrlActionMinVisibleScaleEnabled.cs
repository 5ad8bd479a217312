/*
 * Toggles the chart setting that hides objects below a minimum visible scale on the active map.
 * Run flips IsMinVisibleScaleEnabled and refreshes the map. Enable requires a current map form
 * whose map has a chart layer. Check mirrors the flag. Only the implicit parameterless constructor
 * exists here.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    ///目标可视小于指定范围时不可见控件
    /// </summary>
    internal class _CtrlActionMinVisibleScaleEnabled : CtrlAction
    {
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartMinVisibleScaleEnabled);
                // A null result from the as-cast makes the next line throw, and that exception is
                // logged to the output window by the catch block.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Each invocation inverts the stored flag, so the same menu item both turns the
                // option on and turns it off.
                formMap.MapControl.Map.ChartSetting.IsMinVisibleScaleEnabled = !formMap.MapControl.Map.ChartSetting.IsMinVisibleScaleEnabled;
                formMap.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartMinVisibleScaleEnabled);
            }
        }

        public override bool Enable()
        {
            bool enable = true;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (formMap == null || formMap.MapControl == null || formMap.MapControl.Map == null || !formMap.MapControl.Map.ContainLayerChart())
                {
                    enable = false;
                }
            }
            catch
            {
                // ignored
            }

            return enable;
        }

        public override CheckState Check()
        {
            var checkState = CheckState.Unchecked;
            try
            {
                IFormMap activeForm = Application.ActiveForm as IFormMap;

                // Exceptions are swallowed, so with no map form active the item simply shows
                // Unchecked.
                checkState = activeForm.MapControl.Map.ChartSetting.IsMinVisibleScaleEnabled ? CheckState.Checked : CheckState.Unchecked;
            }
            catch
            {
            }

            return checkState;
        }
    }
}
