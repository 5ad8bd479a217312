/*
 * Saves the workspace as an SQL workspace through the save-as dialog. Run records the function and
 * calls Run(info) with null. Run(info) first saves all open windows and stops if that returns
 * false. It then shows _FormWorkspaceSaveAs in SqlWorkspace mode and, on OK, opens the given
 * connection when one is provided. Enable always returns true and Check always returns Unchecked.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;
    using SuperMap.Desktop.UI;
    using System.Windows.Forms;

    internal class _CtrlActionWorkspaceSaveAsSQL: CtrlAction
    {
        public _CtrlActionWorkspaceSaveAsSQL(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #region 重载基类方法

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WorkspaceSaveAsSQLID);
                this.Run(null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在菜单中「工作空间另存为...」用来调用的运行方法。
        /// </summary>
        public DialogResult Run(WorkspaceConnectionInfo info)
        {
            // Starts as Cancel, so an unsuccessful window save or an exception both return Cancel.
            DialogResult result = DialogResult.Cancel;
            try
            {
                bool isCanSave = true;

                if (Application.ActiveApplication.MainForm.FormManager.Count > 0)
                {
                    // A false result skips the dialog entirely.
                    isCanSave = CommonToolkit.FormWrap.SaveAllOpenedWindows();
                }

                if (isCanSave)
                {
                    UI._FormWorkspaceSaveAs formWorkspace = new UI._FormWorkspaceSaveAs(UI._FormWorkspaceSaveAs.WorkspaceSaveType.SqlWorkspace);
                    result = formWorkspace.ShowDialog();
                    if (result == DialogResult.OK && info != null)
                    {
                        // Opens info after the SQL save; with null info, as passed by Run(),
                        // nothing is opened here.
                        _Toolkit.OpenWorkspace(info, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = true;
            }
            catch
            {
            }
            return enable;
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;

            return state;
        }

        #endregion
    }
}
