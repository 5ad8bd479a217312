/*
 * Menu action for DEM altitude statistics. Run records the function use and then opens the
 * statistics dialog modally. Enable allows the command only while the workspace holds at least one
 * datasource.
 */
using System;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 海拔统计
    /// </summary>
    internal class _CtrlAcitonAltitudeStatistic : CtrlAction
    {
        public _CtrlAcitonAltitudeStatistic()
        { }

        public _CtrlAcitonAltitudeStatistic(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
            try
            {
                // The run is logged before the dialog opens. Any exception from logging or from
                // the dialog is written to the output window as a stack trace and is not rethrown.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DEMAltitudeStatistic);
                _FormStatisticAltitude formStatisticAltitude = new _FormStatisticAltitude();
                formStatisticAltitude.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                // If reading the workspace throws, enable stays false and the command is disabled.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return enable;
        }
    }
}
