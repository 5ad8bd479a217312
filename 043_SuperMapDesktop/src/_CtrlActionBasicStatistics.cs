/*
 * Opens the basic statistics dialog as a menu command, and enables the command only while the
 * workspace holds at least one datasource.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;

    internal class _CtrlActionBasicStatistics : CtrlAction
    {
        public _CtrlActionBasicStatistics()
        {
        }

        public override void Run()
        {
            // An exception from reporting the run or from the dialog is caught below, and only its
            // stack trace is written to the output window.
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.BasicStatistics);
                new _FormBasicStatistics().ShowDialog();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // If the datasources cannot be read, the exception is swallowed and the command
                // stays disabled.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return enable;
        }
    }
}
