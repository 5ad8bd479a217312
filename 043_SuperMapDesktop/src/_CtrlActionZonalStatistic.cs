/*
 * Ribbon action for zonal statistics: Run records the function's use and opens the zonal-statistic
 * dialog modally, and Enable turns the button on when the workspace has at least one datasource.
 */
namespace SuperMap.Desktop
{
    using System;

    /// <summary>
    /// 分区统计
    /// </summary>
    internal class _CtrlActionZonalStatistic : CtrlAction
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _CtrlActionZonalStatistic()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <param name="formClass">调用窗口</param>
        public _CtrlActionZonalStatistic(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 执行事件
        /// </summary>
        public override void Run()
        {
            try
            {
                // Usage is recorded before the dialog is created, so it is counted even if opening
                // the dialog fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SpatialAnalystUI_ZonalStatistic);
                _FormZonalStatistic zonalStatistic = new _FormZonalStatistic();
                // Modal, so Run returns only after the dialog closes; failures are logged as a
                // stack trace.
                zonalStatistic.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 使能
        /// </summary>
        /// <returns>返回使能情况</returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // If reading the workspace throws, the exception is ignored and false is returned,
                // leaving the button disabled.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }

            return enable;
        }
    }
}
