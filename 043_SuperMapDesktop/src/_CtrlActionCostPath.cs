/*
 * Menu handler for cost path analysis. Run records the function use and shows a new cost path
 * dialog modally, and Enable allows the command whenever the workspace holds at least one
 * datasource.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 成本路径分析菜单类。
    /// </summary>
    internal class _CtrlActionCostPath : CtrlAction
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        public _CtrlActionCostPath()
        {
        }

        /// <summary>
        /// 菜单单击事件。
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CostPath);

                _FormCostPath formCostPath = new _FormCostPath();
                formCostPath.ShowDialog();
            }
            catch (Exception e)
            {
                // Errors are only logged as a stack trace to the output window.
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }
        }

        /// <summary>
        /// 菜单可用状态。
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool isgridDatasource = false;
            try
            {
                // Any exception while reading the workspace leaves the command disabled.
                isgridDatasource = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }

            return isgridDatasource;
        }
    }
}
