/*
 * Command that deletes the current workspace from its database after the user confirms. The flow
 * closes every open window, copies the workspace's connection values into a fresh connection info,
 * closes the workspace, and then deletes it through the static Workspace.DeleteWorkspace using
 * that copy. Usage is reported to UserInfoManage as run, start, then success or failure.
 * Exceptions go to the output tagged with the same function ID. Enable allows the command only for
 * Oracle or SQL workspace types.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 工作空间中关于数据的删除
    /// </summary>
    internal class _CtrlActionWorkspaceDelete : CtrlAction
    {
        #region 初始化
        public _CtrlActionWorkspaceDelete()
        {
        }
        #endregion
        #region 基本接口方法实现
        /// <summary>
        /// 执行删除操作
        /// </summary>
        public override void Run()
        {
            try
            {
                // The run is recorded before the confirmation box, so it is logged even when the
                // user cancels.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WorkspaceDelete);
                if (MessageBox.Show(DataViewResources.String_WorkspaceDelete_Confirm, DataViewResources.String_WorkspaceDelete,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    //先关闭工作空间已打开的所有窗口
                    if (Application.ActiveApplication.MainForm.FormManager.Count > 0)
                    {
                        // Windows are closed before the workspace, so none of them is left bound
                        // to a closed workspace.
                        Application.ActiveApplication.MainForm.FormManager.CloseAll();
                    }

                    WorkspaceConnectionInfo info = null;
                    Workspace workspace = Application.ActiveApplication.Workspace;
                    if (workspace != null)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.WorkspaceDelete);

                        // The connection values are read while the workspace is still open. After
                        // Close, DeleteWorkspace works only from this separate object.
                        info = new WorkspaceConnectionInfo();
                        info.Database = workspace.ConnectionInfo.Database;
                        info.Driver = workspace.ConnectionInfo.Driver;
                        info.Name = workspace.ConnectionInfo.Name;
                        info.Password = workspace.ConnectionInfo.Password;
                        info.Server = workspace.ConnectionInfo.Server;
                        info.Type = workspace.ConnectionInfo.Type;
                        info.User = workspace.ConnectionInfo.User;
                        info.Version = workspace.ConnectionInfo.Version;

                        // The workspace is closed before deletion and stays closed even if
                        // DeleteWorkspace returns false.
                        workspace.Close();                        
                        bool result = Workspace.DeleteWorkspace(info);
                        if (result)
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.WorkspaceDelete);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.WorkspaceDelete);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This overload receives the exception object and the function ID rather than just
                // the stack trace.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.WorkspaceDelete);
            }
        }

        /// <summary>
        /// 判断当前工作空间是否可以删除
        /// </summary>
        private bool CanDeleteWorkspace()
        {
            // Defaults to false. If reading the workspace type throws, for example because no
            // workspace is set, the command stays disabled.
            bool result = false;
            try
            {
                WorkspaceType wsType = Application.ActiveApplication.Workspace.Type;
                // Only database-backed Oracle and SQL workspaces qualify. A file-based type
                // returns false.
                if (wsType == WorkspaceType.Oracle || wsType == WorkspaceType.SQL)
                {
                    result = true;
                }
            }
            catch
            {
            }

            return result;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // CanDeleteWorkspace already catches its own errors; this outer catch also keeps
                // enable at false.
                enable = CanDeleteWorkspace();
            }
            catch
            {
            }
            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;          

            return checkState;
        }
        #endregion
    }
}
