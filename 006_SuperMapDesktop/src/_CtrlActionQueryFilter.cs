/*
 * Decides whether the condition query command can be used: Enable returns true only while the
 * active workspace holds at least one datasource, and Run does nothing.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 条件查询
    /// </summary>
    internal class _CtrlActionQueryFilter : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionQueryFilter()
            : base()
        {
        }


        #region virtual methods

        public override void Run()
        {

        }
        #endregion virtual methods

        public override bool Enable()
        {
            bool result = false;
            // If reading the datasources throws, result stays false, so the command is disabled
            // and the stack trace is written to the output window.
            try
            {
                result = Application.ActiveApplication.Workspace.Datasources.Count > 0 ;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
            return result;
        }
    }
}
