/*
 * Opens the neighbourhood statistics dialog modally after passing its function ID to
 * UserInfoManage.FunctionRun, and is enabled whenever the workspace holds at least one datasource.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;

    internal class _CtrlActionNeighbourStatistics : CtrlAction
    {
        public _CtrlActionNeighbourStatistics()
        {
        }

        public _CtrlActionNeighbourStatistics(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Analystneighborstat);
                _FormStatisticNeighbour neighbour = new _FormStatisticNeighbour();
                neighbour.ShowDialog();
            }
            catch (Exception exception)
            {
                // A failure while opening the dialog is written to output as a stack trace and is
                // not rethrown.
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Zero datasources, or any exception while reading them, leaves the command
                // disabled; read-only datasources still count.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return enable;
        }
    }
}
