/*
 * Opens the overlay analysis dialog preset to the XOR method. The command is enabled only when
 * some datasource is both writable and connected.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;

    internal class _CtrlActionXOR : CtrlAction
    {
        public _CtrlActionXOR()
        {
        }

        public override void Run()
        {
            try
            {
                // The method is set in the initializer before ShowDialog, so it is already in
                // place when the form opens.
                new _FormOverlayAnalyst { OverlayAnalystType = OverlayAnalystMethod.XOR }.ShowDialog();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Fatal);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The scan stops at the first datasource that is not read-only and is connected.
                // An exception while reading the datasources leaves the command disabled.
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    if (!Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly && Application.ActiveApplication.Workspace.Datasources[i].IsConnected)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
