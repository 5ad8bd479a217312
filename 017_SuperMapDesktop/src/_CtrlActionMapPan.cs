/*
 * Toggle command that puts the current map window's map control into pan mode. Enable requires a
 * current map form from _PluginMapView. Run sets the control's Action to Pan, and Check reports
 * Checked while that action is active, so the button follows the mode even when another tool
 * changes it.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapPan : CtrlAction
    {
        public _CtrlActionMapPan()
        {
        }

        public _CtrlActionMapPan(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapViewActionPan);
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // With no current map form this throws, and the exception is logged under the pan
                // function ID.
                formMap.MapControl.Action = SuperMap.UI.Action.Pan;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapViewActionPan);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            if (_PluginMapView.CurrentFormMap != null)
            {
                enable = true;
            }
            return enable;
        }

        // UI状态变化时返回checkbox的状态
        public override CheckState Check()
        {
            // Exceptions, such as from a missing current map form, are swallowed and leave
            // Unchecked.
            CheckState checkState = CheckState.Unchecked;

            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (formMap.MapControl.Action == SuperMap.UI.Action.Pan)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
            }

            return checkState;
        }
    }
}
