/*
 * Ribbon button that records its use and redraws the active map. It is enabled only when the
 * current map holds a chart layer.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示低精度标记按钮
    /// </summary>
    internal class _CtrlActionDisplayLowAccurateMarker : CtrlAction
    {
        public _CtrlActionDisplayLowAccurateMarker()
        {
        }


        public override void Run()
        {
            try
            {
                // Usage is logged under ChartDisplayLowAccurateMarker before the map is touched,
                // so the record is made even if the redraw fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayLowAccurateMarker);
                IFormMap formMap = Application.ActiveForm as IFormMap;

                // Run changes no chart setting; it only redraws. A missing map form ends in the
                // catch and is written to the output.
                formMap.MapControl.Map.Refresh();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayLowAccurateMarker);
            }
        }

        public override System.Windows.Forms.CheckState Check()
        {
            // The state starts as Unchecked, and the form lookup below does not change it.
            CheckState state = CheckState.Unchecked;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
            }
            catch
            {
            }
            return state;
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
            }
            return enable;
        }
    }
}
