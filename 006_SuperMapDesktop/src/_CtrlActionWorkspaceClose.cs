/*
 * A menu action that closes the current workspace through
 * CommonToolkit.WorkspaceWrap.CloseWorkspace. It reports the run under DataViewWorkspaceClose and
 * logs any exception under the same ID. The item is always enabled and always unchecked.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 关闭工作空间菜单类，用于在工作空间管理器中关闭工作空间
    /// 关闭之前会有工作空间存在变动检查的处理
    /// </summary>
    internal class _CtrlActionWorkspaceClose : SuperMap.Desktop.CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">父控件对象</param>
        public _CtrlActionWorkspaceClose(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// 执行处理
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DataViewWorkspaceClose);

                // Run does no check for workspace changes of its own; any such check is left to
                // CloseWorkspace.
                CommonToolkit.WorkspaceWrap.CloseWorkspace();
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.DataViewWorkspaceClose);
            }
        }

        /// <summary>
        /// 菜单响应设置
        /// </summary>
        /// <returns>返回菜单是否可用</returns>
        public override bool Enable()
        {
            bool result = false;

            try
            {
                // Nothing in this try can throw, so Enable always returns true, whatever the
                // workspace state.
                result = true;
            }
            catch { }

            return result;
        }

        /// <summary>
        /// 菜单状态设置
        /// </summary>
        /// <returns>返回菜单状态</returns>
        public override System.Windows.Forms.CheckState Check()
        {
            // This is a fixed value, so the item never shows as checked.
            System.Windows.Forms.CheckState result = System.Windows.Forms.CheckState.Unchecked;

            return result;
        }
    }
}
