/*
 * Switches the chart display mode of the current map form to Basic and tells the toolbar whether
 * this item is enabled and checked. Run records the function use, changes the mode only when it
 * differs, and then redraws the map. Enable needs a current map form whose map holds a chart
 * layer. Check ticks the item while the mode is Basic. Errors in Run are written to the output
 * window. Errors in Enable and Check are swallowed, so those methods return their starting values.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 指定显示模式为基本模式控件
    /// </summary>
    internal class _CtrlActionDisplayBasic : CtrlAction
    {
        public _CtrlActionDisplayBasic()
        {
        }

        public _CtrlActionDisplayBasic(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// If CurrentFormMap is null, dereferencing it throws; the catch block below reports that
        /// to the output window, tagged with this function's ID.
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayBasic);
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // The assignment and Refresh run only when the mode differs, so choosing Basic
                // again while it is already active does not redraw the map.
                if (formMap.MapControl.Map.ChartSetting.DisplayModeChart != DisplayModeChart.Basic)
                {
                    formMap.MapControl.Map.ChartSetting.DisplayModeChart = DisplayModeChart.Basic;
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayBasic);
            }
        }

        public override bool Enable()
        {
            // Starts as true and only the failed guard clears it, so an exception thrown while
            // evaluating the guard leaves the item enabled.
            bool enable = true;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // Short-circuit order matters here: each null test protects the dereference that
                // follows it, and ContainLayerChart is reached only once form, control and map all
                // exist.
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
            // Starts as Unchecked so that a missing form or a null ChartSetting, which is caught
            // or skipped, shows the item unticked.
            var checkState = CheckState.Unchecked;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (formMap.MapControl.Map.ChartSetting != null && formMap.MapControl.Map.ChartSetting.DisplayModeChart == DisplayModeChart.Basic)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
                // ignored
            }

            return checkState;
        }
    }
}
