/*
 * Puts the current layout window into zoom-in mode. Run records the function use, then sets
 * MapLayoutControl.LayoutAction to ZoomIn and TrackMode to Edit. Enable is true only when a layout
 * exists and its ActiveGeoMapID equals -1. Check mirrors whether LayoutAction is still ZoomIn, so
 * the button stays checked until another action takes over.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionZoomIn : CtrlAction
    {
        public _CtrlActionZoomIn()
        { }

        public _CtrlActionZoomIn(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.LayoutZoomIn);

                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // The layout action is set first and TrackMode second, so each run leaves the
                // control in Edit mode regardless of its earlier mode.
                formLayout.MapLayoutControl.LayoutAction = SuperMap.UI.Action.ZoomIn;
                formLayout.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Edit;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, SuperMap.Desktop.InfoType.Debug, SuperMap.Desktop.FunctionID.LayoutZoomIn);

            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                // If formLayout is null, && skips the MapLayoutControl read, and the action is
                // simply disabled.
                if (formLayout != null && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    enable = true;
                }
            }
            catch (Exception ex)
            {
                // Failures here are written out with their stack trace, and enable stays false.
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

                // A null layout throws on this line, and the empty catch returns Unchecked.
                if (formLayout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.ZoomIn)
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
