/*
 * Toggles whether chart cell names are drawn on the active map. Run and Check read the map through
 * Application.ActiveForm cast to IFormMap. Enable reads _PluginMapView.CurrentFormMap and requires
 * a map that contains a chart layer. Check shows the current IsDisplayCellName value as the tick
 * state.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示图元名称控件
    /// </summary>
    internal class _CtrlActionDisplayCellName : CtrlAction
    {
        public _CtrlActionDisplayCellName()
        {
        }

        public _CtrlActionDisplayCellName(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayCellName);
                // The as-cast yields null when the active form is not a map form, and the
                // resulting exception is caught and logged below.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Each run inverts the flag, so two consecutive runs restore the original setting
                // before the refresh redraws.
                formMap.MapControl.Map.ChartSetting.IsDisplayCellName = !formMap.MapControl.Map.ChartSetting.IsDisplayCellName;
                formMap.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayCellName);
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

                // Any failure, such as no map form being active, is swallowed and leaves the item
                // Unchecked.
                checkState = activeForm.MapControl.Map.ChartSetting.IsDisplayCellName ? CheckState.Checked : CheckState.Unchecked;
            }
            catch
            {
            }

            return checkState;
        }
    }
}
