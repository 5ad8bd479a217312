/*
 * Switches the current layout window to free zooming. Run records the function use and sets
 * MapLayoutControl.LayoutAction to ZoomFree with TrackMode Edit. Enable is true only for an
 * existing layout whose ActiveGeoMapID is -1. Check is Checked while LayoutAction is ZoomFree, so
 * the button stays checked until another action replaces it.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionZoomFree : CtrlAction
    {
        public _CtrlActionZoomFree()
        { }

        public _CtrlActionZoomFree(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.LayoutZoomFree);

                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // TrackMode is forced to Edit on each run, whatever mode the control had before.
                formLayout.MapLayoutControl.LayoutAction = SuperMap.UI.Action.ZoomFree;
                formLayout.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Edit;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, SuperMap.Desktop.InfoType.Debug, SuperMap.Desktop.FunctionID.LayoutZoomFree);

            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                // With a null layout, && stops before MapLayoutControl is read, so the action is
                // disabled without an exception.
                if (formLayout != null && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    enable = true;
                }
            }
            catch (Exception ex)
            {
                // Unlike Check, Enable logs its failures with the stack trace before it returns
                // false.
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return enable;
        }
        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                // A null layout throws here, and the empty catch leaves the result Unchecked.
                if (formLayout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.ZoomFree)
                {
                    check = CheckState.Checked;
                }
            }
            catch
            {
            }
            return check;
        }
    }
}
