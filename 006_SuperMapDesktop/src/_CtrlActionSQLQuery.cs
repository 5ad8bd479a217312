/*
 * Opens the SQL query dialog modally after recording the SQLQuery function run. The command is
 * enabled only when the workspace has at least one datasource, and it always reports unchecked.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionSQLQuery : CtrlAction
    {
        public _CtrlActionSQLQuery()
            : base()
        {
        }

        public _CtrlActionSQLQuery(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SQLQuery);
                _FormSQLQueryControl formSQLQuery = new _FormSQLQueryControl();
                // Only FunctionRun is recorded on this path; FunctionStart and FunctionSuccess are
                // never called here.
                formSQLQuery.ShowDialog();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            // A failure while reading the workspace's datasources leaves the command disabled and
            // logs nothing.
            try
            {
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return enable;
        }

        public override CheckState Check()
        {
            CheckState isChecked = CheckState.Unchecked;
            return isChecked;
        }
    }
}
