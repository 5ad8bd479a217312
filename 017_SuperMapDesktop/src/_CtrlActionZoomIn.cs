/*
 * Toggle command that switches the current map window's map control to zoom-in mode. Enable needs
 * a current map form from _PluginMapView. Run sets Action to ZoomIn, and Check shows the button as
 * checked while that action is active, so switching to another tool clears it.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionZoomIn : CtrlAction
    {
        public _CtrlActionZoomIn()
        {
        }

        public _CtrlActionZoomIn(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapViewActionZoomIn);
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // With no current map form this throws, and the exception is logged under the
                // zoom-in function ID after FunctionRun was already reported.
                formMap.MapControl.Action = SuperMap.UI.Action.ZoomIn;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.MapViewActionZoomIn);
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
            // If there is no current map form, the property access throws, and the swallowed
            // exception leaves Unchecked.
            CheckState checkState = CheckState.Unchecked;

            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (formMap.MapControl.Action == SuperMap.UI.Action.ZoomIn)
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
