/*
 * Switches the chart display mode of the current map form to Other, the mode in which the
 * meta-object toggle becomes enabled. Run records the function use, sets the mode only when it
 * differs, and refreshes the map. Enable needs a current map form whose map contains a chart
 * layer. Check ticks the item while the mode is Other. Run reports exceptions to the output
 * window, while Enable and Check swallow them.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 指定显示模式为非图元字段模式控件
    /// </summary>
    internal class _CtrlActionDisplayOther : CtrlAction
    {
        public _CtrlActionDisplayOther()
        {
        }

        public _CtrlActionDisplayOther(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // The function ID is spelled ChartDisplayOhter in FunctionID and is used as it
                // stands here and in the catch block.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayOhter);
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // Skipping an unchanged mode avoids a needless redraw when the item is clicked
                // while already active.
                if (formMap.MapControl.Map.ChartSetting.DisplayModeChart != DisplayModeChart.Other)
                {
                    formMap.MapControl.Map.ChartSetting.DisplayModeChart = DisplayModeChart.Other;
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayOhter);
            }
        }

        public override bool Enable()
        {
            bool enable = true;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // Each null test guards the next member access, and ContainLayerChart is checked
                // last, once the map is known to exist.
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
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // ChartSetting is null-checked before its mode is read. A null formMap throws
                // instead and is caught, which leaves the item Unchecked.
                if (formMap.MapControl.Map.ChartSetting != null && formMap.MapControl.Map.ChartSetting.DisplayModeChart == DisplayModeChart.Other)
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
