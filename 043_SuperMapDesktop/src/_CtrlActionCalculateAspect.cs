/*
 * Menu handler for the aspect command. Run records the function use and opens a new aspect dialog
 * modally, and Enable allows the command whenever the workspace has at least one datasource.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Realspace.SpatialAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 计算坡向菜单类
    /// </summary>
    internal class _CtrlActionCalculateAspect : CtrlAction
    {
        public _CtrlActionCalculateAspect()
        {
        }

        /// <summary>
        /// 创建或更新坡向的菜单单击事件
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SlopeCalculate);

                _FormCalculateAspect formCalculateAspect = new _FormCalculateAspect();
                // ShowDialog blocks until the dialog closes, and a new dialog instance is created
                // on each click.
                formCalculateAspect.ShowDialog();
            }
            catch (Exception e)
            {
                // Failures are only written to the output window as a stack trace, so the click
                // itself does not throw.
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }
        }

        /// <summary>
        /// 创建或更新坡向的菜单可用性
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool isgridDatasource = false;
            try
            {
                // Any datasource counts, whatever its type or read-only state; if the workspace
                // cannot be read, the command stays disabled.
                isgridDatasource = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }

            return isgridDatasource;
        }
    }
}
