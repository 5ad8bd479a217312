/*
 * Menu action that opens the overlay analysis dialog with the intersect method, enabled when some
 * datasource is both writable and connected.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal   class _CtrlActionIntersect : CtrlAction
    {
        public _CtrlActionIntersect()
        {

        }

        public override void Run()
        {
            try
            {
                _FormOverlayAnalyst formOverlay = new _FormOverlayAnalyst();
                // The method is set before ShowDialog because that call blocks until the dialog
                // closes.
                formOverlay.OverlayAnalystType = OverlayAnalystMethod.Intersect;
                formOverlay.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        public override bool Enable()
        {
            bool result = false ;
            try
            {
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    // Both tests apply to the same datasource, so a writable but disconnected one
                    // does not count; the loop stops at the first match, and an exception leaves
                    // the action disabled.
                    if(!Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly && Application.ActiveApplication.Workspace.Datasources[i].IsConnected)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch
            {

            }
            return result;
        }
    }
}
