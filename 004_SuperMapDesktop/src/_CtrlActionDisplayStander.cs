/*
 * Switches the active chart map to the Routine display mode and marks the command checked while
 * that mode is on. Run records the function, then sets DisplayModeChart to Routine and refreshes
 * only if the mode differs, so repeated clicks cause no redraw. Enable requires a current map form
 * holding a chart layer, and Check compares the mode with Routine. All three read the map through
 * _PluginMapView.CurrentFormMap.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Chart;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDisplayStander : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionDisplayStander()
            : base()
        {
        }

        /// <summary>
        /// Passes the ribbon item and the owning form on to the base action.
        /// </summary>
        public _CtrlActionDisplayStander(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayStander);
                FormMap formMap = _PluginMapView.CurrentFormMap;

                // Skipping an unchanged mode avoids a needless map refresh. A null current form
                // throws here, and the exception is reported to Output.
                if (formMap.MapControl.Map.ChartSetting.DisplayModeChart != DisplayModeChart.Routine)
                {
                    formMap.MapControl.Map.ChartSetting.DisplayModeChart = DisplayModeChart.Routine;
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, FunctionID.ChartDisplayStander);
            }
        }

        public override bool Enable()
        {
            // Starts true. A throw inside the checks leaves it true because the catch is empty.
            bool isEnable = true;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (formMap == null || formMap.MapControl == null || formMap.MapControl.Map == null || !formMap.MapControl.Map.ContainLayerChart())
                {
                    isEnable = false;
                }
            }
            catch
            {
            }
            return isEnable;
        }

        /// <summary>
        /// 控件显示时的状态
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.CheckState Check()
        {

            System.Windows.Forms.CheckState checkstate = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                // Each link is tested for null before the next is read, so a missing form or map
                // control yields Unchecked. Any other throw is swallowed with the same result.
                if( _PluginMapView.CurrentFormMap != null && _PluginMapView.CurrentFormMap.MapControl != null &&_PluginMapView.CurrentFormMap.MapControl.Map.ChartSetting != null && _PluginMapView.CurrentFormMap.MapControl.Map.ChartSetting.DisplayModeChart == SuperMap.Mapping.DisplayModeChart.Routine)
                {
                    checkstate = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch
            {
            }
            return checkstate;
        }
    }
}
