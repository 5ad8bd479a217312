/*
 * Opens a workspace from a SQL database through the modal _FormWorkspaceOpenSQL dialog. With no
 * Enable override here, availability comes from the CtrlAction base.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 通过SQL打开工作空间
    /// </summary>
    class _CtrlActionWorkspaceOpenSQL : CtrlAction
    {
        public _CtrlActionWorkspaceOpenSQL(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {

        }
        public _CtrlActionWorkspaceOpenSQL()
            :base()
        {
        }

        public override void Run()
        {
            try
            {
                // The run is recorded under the WorkspaceOpenSpatialDB function id rather than a
                // SQL-specific one.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WorkspaceOpenSpatialDB);
                UI._FormWorkspaceOpenSQL form = new UI._FormWorkspaceOpenSQL();
                form.ShowDialog();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
    }
}
