/*
 * Puts the layout itself into ZoomFree2 mode. Run records the function use, then sets LayoutAction
 * to ZoomFree2 and TrackMode to Edit on the current layout's control. Enable needs a current
 * layout whose ActiveGeoMapID is -1, which is the inverse of the map zoom command's test, and it
 * logs exceptions. Check shows checked while LayoutAction is ZoomFree2.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    class _CtrlActionZoomFree2 : CtrlAction
    {
        public _CtrlActionZoomFree2()
        {
        }


        public _CtrlActionZoomFree2(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.smLayoutViewZoomFree);
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                // Sets LayoutAction, leaving the embedded map's MapAction untouched.
                fLayout.MapLayoutControl.LayoutAction = SuperMap.UI.Action.ZoomFree2;
                // The track mode is set after the action, so Edit is what remains when Run
                // finishes.
                fLayout.MapLayoutControl.TrackMode = TrackMode.Edit;

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.smLayoutViewZoomFree);
            }
        }

        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                // The null check comes first, so a missing layout disables the command without
                // logging.
                if (fLayout != null && fLayout.MapLayoutControl.ActiveGeoMapID==-1)
                {
                    enabled = true;
                }

            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }          
            return enabled;
        }

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                // A null current layout throws here; the exception is swallowed and the command
                // shows unchecked.
                if (fLayout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.ZoomFree2)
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
