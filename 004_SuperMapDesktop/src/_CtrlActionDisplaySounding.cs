/*
 * Toggles whether chart soundings are displayed on the active map and shows that flag as the
 * command's check state. Run flips ChartSetting.DisplaySounding and refreshes the map, and Check
 * reports the same flag. Enable allows the command only when the current map form holds a chart
 * layer and is in Simplified display mode. Run and Check read the map from Application.ActiveForm,
 * while Enable reads it from _PluginMapView.CurrentFormMap.
 */
using System;
using SuperMap.Mapping;
using SuperMap.Chart;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDisplaySounding : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionDisplaySounding()
            : base()
        { 
        }

        public override void Run()
        {
            try
            {
                // The function run is recorded before the toggle, so it is logged even if the map
                // lookup below throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplaySounding);
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                if (iFormMap.MapControl.Map.ChartSetting.DisplaySounding)
                {
                    iFormMap.MapControl.Map.ChartSetting.DisplaySounding = false;
                }
                else
                {
                    iFormMap.MapControl.Map.ChartSetting.DisplaySounding = true;
                }
                // The map must be refreshed for the changed flag to show. Any exception, including
                // a null cast when the active form is not a map, goes to Output under the same
                // function ID.
                iFormMap.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, FunctionID.ChartDisplaySounding);
            }
        }

        /// <summary>
        /// 控件显示时的状态
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.CheckState Check()
        {

            // Starts Unchecked, so a failed lookup caught by the empty catch below still yields
            // Unchecked.
            System.Windows.Forms.CheckState checkstate = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormMap iFormMap = Application.ActiveForm as IFormMap;
                checkstate = iFormMap.MapControl.Map.ChartSetting.DisplaySounding ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }
            catch
            {
            }
            return checkstate;
        }

        public override bool Enable()
        {
            // Starts true. If the checks below throw, the empty catch returns this value
            // unchanged.
            bool isEnable = true;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // The null checks short-circuit, so each later member is read only when the
                // earlier ones exist.
                if (formMap == null ||formMap.MapControl == null || formMap.MapControl.Map == null || !formMap.MapControl.Map.ContainLayerChart())
                {
                    isEnable = false;
                }
                // Together with the test above, the result is true only when a chart layer exists
                // and the mode is Simplified. For example, a chart map in Routine mode disables
                // the command.
                if (isEnable && formMap.MapControl.Map.ChartSetting.DisplayModeChart == DisplayModeChart.Simplified)
                {
                    isEnable = true;
                }
                else
                {
                    isEnable = false;
                }
            }
            catch
            {
            }
            return isEnable;
        }
    }
}
