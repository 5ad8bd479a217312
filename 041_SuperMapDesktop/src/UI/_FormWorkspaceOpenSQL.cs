/*
 * A dialog that collects workspace connection details through an embedded _WorkspaceInfoSQL panel
 * and opens that workspace as the application's current one. The panel is created in Load, so
 * WorkspaceConnectionInfo is usable only after the form has loaded. Clicking Open first asks
 * _SaveWorkspacePrompt whether to continue and checks the parameters. It then test-opens the
 * connection in a temporary Workspace, sending errors to the application output. Only after a
 * successful test does it close the open windows and open the workspace in the application, and it
 * records start, success or failure through UserInfoManage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI
{
    internal partial class _FormWorkspaceOpenSQL : UIForm
    {        
        private _WorkspaceInfoSQL m_workspaceInfo;
        
        public _FormWorkspaceOpenSQL()
        {
            InitializeComponent();
            // Replaces the designer's fixed button and title texts with resource strings.
            ProcessUIString();
        }

        /// <summary>
        /// 设置界面显示字符串
        /// </summary>
        private void ProcessUIString()
        {
            this.m_buttonOK.Text = CoreResources.String_Open;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.Text = CoreResources.String_WorkspaceOpenSQL;
        }

        /// <summary>
        /// 连接工作空间的信息
        /// </summary>
        public WorkspaceConnectionInfo WorkspaceConnectionInfo
        {
            get
            {
                // m_workspaceInfo is null until Load has run, so reading this earlier throws
                // NullReferenceException.
                return this.m_workspaceInfo.WorkspaceConnectionInfo;
            }
        }

        #region //事件

        private void _FormWorkspaceOpenSQL_Load(object sender, EventArgs e)
        {
            try
            {
                // A failure here is written to the output instead of propagating, which leaves the
                // host panel empty.
                this.m_workspaceInfo = new _WorkspaceInfoSQL();
                this.m_workspaceInfo.BackColor = Color.Transparent;
                this.m_panel.Controls.Add(m_workspaceInfo);
                this.m_panel.BackColor = Color.Transparent;
                // Fill docking makes the info panel take up the whole host panel.
                this.m_workspaceInfo.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FormWorkspaceOpen);
            }
        }


        // “打开”按钮事件
        private void m_ok_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // A Yes result closes the dialog at once, without the open attempt below; Cancel, or a
            // false result from AmendInvalidParamter, leaves the dialog open; any other result
            // proceeds to open.
            DialogResult dialogResult = _SaveWorkspacePrompt.ContinueWork(this.WorkspaceConnectionInfo);
            if (dialogResult == DialogResult.Yes)
            {
                Close();
            }
            else if (dialogResult != DialogResult.Cancel
                && this.m_workspaceInfo.AmendInvalidParamter() == true)
            {
                // successful holds the result of the test open and later of the real open;
                // isWorkspaceOpenProcessWrong marks a license-data failure, so the general error
                // dump is skipped.
                bool successful = false;
                bool isWorkspaceOpenProcessWrong = false;
                try
                {
                    // 记录功能开始使用,并记录开始时间
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.FormWorkspaceOpen);

                    // The temporary workspace is disposed when the using block ends; only the
                    // result flags are carried out of it.
                    using (SuperMap.Data.Workspace workspace = new SuperMap.Data.Workspace())
                    {
                        // 开始尝试连接和打开工作空间
                        SuperMap.Data.Toolkit.ClearErrors();
                        try
                        {
                            // Errors were cleared just before this, so GetAllErrors below reports
                            // only this attempt.
                            successful = workspace.Open(this.WorkspaceConnectionInfo);
                        }
                        catch (Exception ex)
                        {
                            // Only the license-data message is matched, ignoring case; any other
                            // exception leaves both flags false, and the collected error list is
                            // output instead.
                            if (ex.Message.Equals("supermap_license_error_wronglicensedata", StringComparison.OrdinalIgnoreCase))
                            {
                                isWorkspaceOpenProcessWrong = true;
                                Application.ActiveApplication.Output.Output(CoreResources.String_Wronglicensedata);
                            }
                        }
                        // 取得可能的错误信息，并且通知给用户

                        if (!successful && !isWorkspaceOpenProcessWrong)
                        {
                            SuperMap.Data.ErrorInfo[] errorInfos = SuperMap.Data.Toolkit.GetAllErrors();
                            for (int i = 0; i < errorInfos.Length; i++)
                            {
                                Application.ActiveApplication.Output.Output(errorInfos[i].Message);
                            }
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FormWorkspaceOpen);
                }
                // 开始尝试打开工作空间窗口
                if (successful)
                {
                    // Existing windows are closed with save prompting turned off before the real
                    // open; this is skipped when no windows are open.
                    if (Application.ActiveApplication.MainForm.FormManager.Count > 0)
                    {
                        SuperMap.Desktop.CommonToolkit.FormWrap.SetWindowsNeedSaveState(false);
                        Application.ActiveApplication.MainForm.FormManager.CloseAll();
                    }

                    try
                    {
                        // License-data exceptions from the real open are reported to the output;
                        // other exceptions here are not reported.
                        successful = Application.ActiveApplication.Workspace.Open(this.WorkspaceConnectionInfo);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Equals("supermap_license_error_wronglicensedata", StringComparison.OrdinalIgnoreCase))
                        {
                            Application.ActiveApplication.Output.Output(CoreResources.String_Wronglicensedata);
                        }
                    }
                    if (successful)
                    {
                        Close();
                    }
                    // Success is recorded whenever the test open succeeded, whatever the real open
                    // returned.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.FormWorkspaceOpen);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.FormWorkspaceOpen);
                }
            }
            // The wait cursor is restored on the Yes, cancel, failure and success paths alike.
            this.Cursor = Cursors.Default;
        }

        // “取消”按钮事件
        private void m_cancel_Click(object sender, EventArgs e)
        {
            // DialogResult is set to Cancel before closing, to match the button's own
            // DialogResult.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}
