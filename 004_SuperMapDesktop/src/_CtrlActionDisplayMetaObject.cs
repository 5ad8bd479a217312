/*
 * Toggles whether chart meta objects are displayed on the active map. This option only makes sense
 * in the Other chart display mode, which _CtrlActionDisplayOther selects. Run flips
 * IsDisplayMetaObject on the active form's map and refreshes it. Enable requires a map with a
 * chart layer and the Other display mode. Check mirrors the flag.
 */
using System;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 是否显示图元对象
    /// </summary>
    internal class _CtrlActionDisplayMetaObject : CtrlAction
    {
        public _CtrlActionDisplayMetaObject()
        {
        }

        public _CtrlActionDisplayMetaObject(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ChartDisplayMetaObject);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Each run flips the current value, so the flag alternates between shown and
                // hidden.
                formMap.MapControl.Map.ChartSetting.IsDisplayMetaObject = !formMap.MapControl.Map.ChartSetting.IsDisplayMetaObject;
                formMap.MapControl.Map.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ChartDisplayMetaObject);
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

                // This test overrides the first one. Enabled is true only if the guard passed and
                // the mode is Other, so in Basic mode the item is greyed out. When formMap is
                // null, the first block has already set enable to false, and the `enable &&`
                // short-circuit skips the dereference.
                if (enable && formMap.MapControl.Map.ChartSetting.DisplayModeChart == DisplayModeChart.Other)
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

                // Reports the flag even when the item is disabled, for example in Basic mode the
                // tick can still show the stored value.
                checkState = activeForm.MapControl.Map.ChartSetting.IsDisplayMetaObject ? CheckState.Checked : CheckState.Unchecked;
            }
            catch
            {
            }

            return checkState;
        }
    }
}
