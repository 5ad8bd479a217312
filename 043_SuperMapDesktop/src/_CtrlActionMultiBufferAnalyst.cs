/*
 * Menu action for multi-buffer analysis. Run records the function use, then shows the analysis
 * dialog modally over the main form; the action is enabled only while the workspace holds at least
 * one datasource.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 多重缓冲区分析菜单。
    /// </summary>
    internal class _CtrlActionMultiBufferAnalyst : CtrlAction
    {
        public _CtrlActionMultiBufferAnalyst()
        {
        }

        public override void Run()
        {
            try
            {
                // 添加打开窗体代码。
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MultiBufferAnalyst);
                // A new dialog is created on each run, so no state is kept between runs.
                _FormMultiBufferAnalyst formMultiBufferAnalyst = new _FormMultiBufferAnalyst();
                formMultiBufferAnalyst.ShowDialog(Application.ActiveApplication.MainForm as System.Windows.Forms.Form);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                // Any exception while reading the count is swallowed, and the action stays
                // disabled.
                isEnable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            { }
            return isEnable;
        }
    }
}
