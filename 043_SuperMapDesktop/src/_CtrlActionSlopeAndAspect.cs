/*
 * Ribbon action for slope and aspect: Run records the function's use and opens the
 * slope-calculation dialog modally, and Enable depends on the workspace's datasources.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 坡度坡向分析
    /// </summary>
    internal class _CtrlActionSlopeAndAspect : CtrlAction
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _CtrlActionSlopeAndAspect()
            : base()
        {
        }

        /// <summary>
        /// 执行方法
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SlopeCalculate);
                _FormCalculateSlope formCalculateSlope = new _FormCalculateSlope();
                // Modal, so Run returns only after the dialog closes.
                formCalculateSlope.ShowDialog();
            }
            catch (Exception e)
            {
                // Failures are written to the output window as a stack trace and not rethrown.
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }
        }

        /// <summary>
        /// 控件能否操作
        /// </summary>
        /// <returns>控件能否操作的状态</returns>
        public override bool Enable()
        {
            // The button enables whenever at least one datasource is open.
            bool enable = false;
            
            try
            {
                // If reading the workspace throws, the exception is ignored and the button stays
                // disabled.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }

            return enable;
        }
    }
}
