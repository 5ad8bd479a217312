/*
 * Opens the overlay analysis dialog preset to union, and enables the command when a datasource is
 * both connected and writable.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;

    internal class _CtrlActionUnion : CtrlAction
    {
        /// <summary>
        /// Only the parameterless constructor exists, so no caller or form is passed to the base.
        /// </summary>
        public _CtrlActionUnion()
        {
        }

        public override void Run()
        {
            try
            {
                _FormOverlayAnalyst analyst = new _FormOverlayAnalyst
                {
                    OverlayAnalystType = OverlayAnalystMethod.Union
                };
                analyst.ShowDialog();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    // True only for a connected, non-read-only datasource; a connected but
                    // read-only one, or a writable but disconnected one, is skipped.
                    if (!(Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly || !Application.ActiveApplication.Workspace.Datasources[i].IsConnected))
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
