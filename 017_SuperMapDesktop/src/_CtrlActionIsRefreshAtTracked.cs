/*
 * Map command that toggles whether the current map control refreshes while tracking. Run records
 * the use under its function ID and flips RefreshAtTracked. Enable offers the command only while a
 * current map window exists. Check shows the item checked while the flag is on, so the menu
 * follows the control's state rather than keeping its own.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionIsRefreshAtTracked : CtrlAction
    {
        public _CtrlActionIsRefreshAtTracked()
        {
        }

        public _CtrlActionIsRefreshAtTracked(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                // Usage is recorded before the toggle, so it is logged even if the toggle then
                // fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.refreshAtTracked_id);
                FormMap formMap = _PluginMapView.CurrentFormMap;
                formMap.MapControl.RefreshAtTracked = !formMap.MapControl.RefreshAtTracked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.refreshAtTracked_id);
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

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (formMap.MapControl.RefreshAtTracked)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            {
            }
            // Any failure while reading the map leaves the item unchecked.
            return checkState;
        }
    }
}
