/*
 * Starts a new workspace by closing the active one, but only when
 * _SaveWorkspacePrompt.ContinueWork answers No; any other answer leaves it open, and exceptions go
 * to the output window as stack traces.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 新建Workspace
    /// </summary>
    internal class _CtrlActionWorkspaceNew : CtrlAction
    {
        public _CtrlActionWorkspaceNew(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        // 执行方法
        public override void Run()
        {
            try
            {
                if (_SaveWorkspacePrompt.ContinueWork(null) == DialogResult.No)
                {
                    Application.ActiveApplication.Workspace.Close();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
