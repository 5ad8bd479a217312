using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Opens the release of the current workspace to a map server (_FormServerRelease).
    /// </summary>
    internal class _CtrlActionServerRelease : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionServerRelease() : base()
        {
        }

        public _CtrlActionServerRelease(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ServerRelease);
                _FormServerRelease form = new _FormServerRelease(WorkspaceInfo.CurrentWorkspaceInfo);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
