/*
 * Command that zooms the current map window out to its full extent. Enable turns it on only while
 * a current map form exists, Run records the function call and then performs the zoom, and Check
 * always reports unchecked.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionMapViewEntire : CtrlAction
    {
        public _CtrlActionMapViewEntire()
        {
        }

        public _CtrlActionMapViewEntire(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // The function is recorded as run before any map access, so it is counted even if
                // the zoom below throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)332043);
                FormMap formMap = _PluginMapView.CurrentFormMap;
                formMap.MapControl.Map.ViewEntire();
            }
            catch (Exception ex)
            {
                // Any failure, such as having no current map form, is logged under the same
                // function ID instead of propagating.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)332043);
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
            return CheckState.Unchecked;
        }
    }
}
