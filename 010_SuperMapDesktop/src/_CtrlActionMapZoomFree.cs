/*
 * Switches the map inside the current layout to free zoom. Run records the function use, then sets
 * MapAction to ZoomFree, logging failures with the function ID. Enable needs ActiveGeoMapID other
 * than -1. Check shows checked while MapAction is ZoomFree. When there is no current layout,
 * Enable and Check swallow the exception and return false and Unchecked.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionMapZoomFree:CtrlAction
    {
         public _CtrlActionMapZoomFree()
        {
        }

         public _CtrlActionMapZoomFree(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

         public override void Run()
         {
             try
             {
                // The use is recorded first, so it counts even if setting the action fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.smLayoutViewLinkFree);

                 FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;

                 fLayout.MapLayoutControl.MapAction = SuperMap.UI.Action.ZoomFree;
             }
             catch (System.Exception ex)
             {
                 Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.smLayoutViewLinkFree);
             }
         }

         public override bool Enable()
         {
             bool enabled = false;
             try
             {
                 FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                 // The zoom action for the layout itself uses the opposite test (ID equal to -1),
                 // so the two commands are never enabled together.
                 if (fLayout.MapLayoutControl.ActiveGeoMapID != -1)
                 {
                     enabled = true;
                 }

             }
             catch
             {
             }
             return enabled;
         }
         public override CheckState Check()
         {
             CheckState checkState = CheckState.Unchecked;
             try
             {
                 FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                 // Reflects the map's action, not LayoutAction.
                 if (fLayout.MapLayoutControl.MapAction == SuperMap.UI.Action.ZoomFree)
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
