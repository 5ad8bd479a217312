/*
 * Re-points a datasource selected in the workspace tree to a new connection. Run acts on exactly
 * one selected datasource node and dispatches by engine type. SQL Server, Oracle, Oracle Spatial,
 * DB2 and OGC open the datasource-open dialog preselected on that engine. Several other listed
 * engines have handlers that do nothing. Any unlisted engine is treated as a file datasource and
 * reopened from a file chosen by the user. Enable allows the command only for a single selected
 * datasource node that is not connected. The three fields are shared between ReloadFileDatasource
 * and the recursive password retries in ResetDatasource. Exceptions in Run and the reload helpers
 * are swallowed.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using System.IO;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlActionResetDatasource : CtrlAction
    {
        #region 变量字段

        /// <summary>
        /// Stays true until a password has been entered once in ResetDatasource. While it is true,
        /// a password error from the open attempt is not echoed to the output window.
        /// </summary>
        private bool m_bFirstOpen = true;
        private bool m_bAutoSkip = false;//自动跳过选项框选中标志
        /// <summary>
        /// Set once ResetDatasource has closed the alias, so recursive retries do not close it
        /// again. ReloadFileDatasource clears it before each new reload.
        /// </summary>
        private bool m_closeDatasource = false;
        #endregion 变量字段

        #region 构造函数

        internal _CtrlActionResetDatasource()
        {
        }

        public _CtrlActionResetDatasource(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        #endregion 构造函数

        /// <summary>
        /// 重新设置数据源，如切换SQL Server中的数据库
        /// </summary>
        public override void Run()
        {
            try
            {
                WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                // With zero or several selected nodes the command does nothing.
                if (workspaceManager.SelectedNodes.Length == 1)
                {
                    WorkspaceTreeNodeBase node = workspaceManager.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    if (node.NodeType == WorkspaceTreeNodeDataType.Datasource)
                    {
                        Datasource datasource = node.GetData() as Datasource;
                        DatasourceConnectionInfo conn = datasource.ConnectionInfo;
                        // Engines are checked in order. The final else catches every engine not
                        // named here and treats the datasource as file based.
                        if (conn.EngineType == EngineType.SQLPlus)
                        {
                            ReloadSQLServerDatasource(conn);
                        }
                        else if (conn.EngineType == EngineType.OraclePlus)
                        {
                            ReloadOracleDatasource(conn);
                        }
                        else if (conn.EngineType == EngineType.OracleSpatial)
                        {
                            ReloadOracleSpatialDatasource(conn);
                        }
                        else if (conn.EngineType == EngineType.PostgreSQL)
                        {
                            ReloadPostgreSQLDatasource(conn);
                        }
                        else if (conn.EngineType == EngineType.DB2)
                        {
                            ReloadDB2Datasource(conn);
                        }
                        else if (conn.EngineType == EngineType.DM)
                        {
                            ReloadDMPlusDatasource(conn);
                        }
                        else if (conn.EngineType == EngineType.KingBase)
                        {
                            ReloadKingbaseDatasource(conn);
                        }
                        else if (conn.EngineType == EngineType.OGC)
                        {
                            ReloadOGCDatasource(conn);
                        }
                        else if (conn.EngineType == EngineType.iServerREST)
                        {
                            ReloadiServerRestDatasource(conn);
                        }
                        else if (conn.EngineType == EngineType.SuperMapCloud)
                        {
                            ReloadSuperMapCloudDatasource(conn);
                        }
                        else if (conn.EngineType == EngineType.GoogleMaps)
                        {
                            ReloadGoogleMapsDatasource(conn);
                        }
                        else if (conn.EngineType == EngineType.MapWorld)
                        {
                            ReloadMapWorldDatasource(conn);
                        }
                        else
                        {
                            ReloadFileDatasource(datasource);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the datasource under the alias, at most once per reload sequence, then opens the
        /// connection info under that alias. If the open fails and the recent errors indicate a
        /// password problem, it prompts for a password and calls itself with the entered value. It
        /// returns the opened datasource, or null if the user cancels, auto-skip is on, or the
        /// failure is not password related.
        /// </summary>
        private Datasource ResetDatasource(DatasourceConnectionInfo info, bool bAutoSkip, string alias)
        {
            Datasource datasource = null;

            try
            {
                bool bShowSkipCheckBox = false;

                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                // Errors are cleared first so that the errors read after Open come only from this
                // attempt.
                Toolkit.ClearErrors();
                info.Alias = alias;
                if (!m_closeDatasource)
                {
                    m_closeDatasource = true;
                    Application.ActiveApplication.Workspace.Datasources.Close(alias);
                }
                datasource = datasources.Open(info);
                if (datasource == null)
                {
                    FormInput form = new FormInput();
                    form.Text = SuperMap.Desktop.Properties.CoreResources.String_Prompt;
                    form.LabelMessage = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_InputDatasourcePassword, Path.GetFileName(info.Server));
                    // bShowSkipCheckBox is always false here, so the prompt never shows the skip
                    // checkbox.
                    form.ShowSkipCheckBox = bShowSkipCheckBox;
                    form.IsPassword = true;

                    ErrorInfo[] errorInfo = Toolkit.GetLastErrors(5);
                    // The loop stops at the first error whose marker is the password marker, which
                    // sets the flag to true. Each earlier error without that marker is written as
                    // a warning and sets the flag to false. With no errors at all the flag stays
                    // true, so the prompt is still offered.
                    bool bHavePassword = true;
                    for (int i = 0; i < errorInfo.Length; i++)
                    {
                        if (errorInfo[i].Marker.Equals(CoreResources.String_UGS_PASSWORD))
                        {
                            bHavePassword = true;
                            // On the first attempt the password error is not shown, because the
                            // prompt follows immediately. On later attempts it is output so the
                            // user sees that the entered password was rejected.
                            if (m_bFirstOpen)//第一次打开
                            {
                                break;
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(errorInfo[i].Message, InfoType.Warning);
                            }
                            break;
                        }
                        else
                        {
                            bHavePassword = false;
                            Application.ActiveApplication.Output.Output(errorInfo[i].Message, InfoType.Warning);
                        }
                    }
                    // Short-circuit evaluation means the dialog is shown only for a password-type
                    // failure with auto-skip off. Cancelling the dialog leaves datasource null.
                    if (bHavePassword && !bAutoSkip && form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        info.Password = form.Information;
                        m_bAutoSkip = form.AutoSkip;
                        if (m_bFirstOpen)
                        {
                            m_bFirstOpen = false;
                        }
                        // Each retry reuses the same info with the new password. m_closeDatasource
                        // is already true, so the alias is not closed again. Recursion ends when
                        // the open succeeds, the user cancels, or the error is no longer password
                        // related.
                        datasource = ResetDatasource(info, form.AutoSkip, alias);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasource;
        }

        /// <summary>
        /// Lets the user pick a replacement file, with the filter built from the loaded file
        /// engines and read-only preset from the current datasource. It reopens only when the
        /// chosen file's name, without folder or extension, matches the old one. Any other choice
        /// does nothing.
        /// </summary>
        private void ReloadFileDatasource(Datasource datasource)
        {
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();

                fileDialog.Title = CommonResources.String_Menu_ResetDatasource;
                fileDialog.Multiselect = true;
                fileDialog.CheckFileExists = true;

                EngineInfo[] engineInfos = CommonToolkit.DatasourceWrap.GetLoadedFileEngines();
                FileEngineInfo[] fileEngines = CommonToolkit.DatasourceWrap.BuildFileEngineFilter(engineInfos);
                fileDialog.Filter = CommonToolkit.DatasourceWrap.BuildLoadedFileEngineFilter(fileEngines);
                fileDialog.ShowReadOnly = true;
                // Multiselect ends up false, overriding the earlier setting, so only one file can
                // be picked.
                fileDialog.Multiselect = false;
                fileDialog.ReadOnlyChecked = datasource.IsReadOnly;

                if (fileDialog.ShowDialog() == DialogResult.OK && fileDialog.FileName != String.Empty)
                {
                    string message = String.Empty;
                    int failedDatasourceCount = 0;
                    DatasourceConnectionInfo connectionInfo = new DatasourceConnectionInfo();
                    connectionInfo.Server = fileDialog.FileName;
                    connectionInfo.EngineType = CommonToolkit.EngineTypeWrap.GetEngineType(System.IO.Path.GetExtension(connectionInfo.Server));
                    connectionInfo.Alias = Toolkit.GetAvailableDatasourceAlias(System.IO.Path.GetFileNameWithoutExtension(connectionInfo.Server));
                    connectionInfo.IsReadOnly = fileDialog.ReadOnlyChecked;
                    // The old password is kept so it can be compared with what the user types in
                    // the retry loop.
                    string pasword = datasource.ConnectionInfo.Password;
                    //原文件名
                    string oldFilename = System.IO.Path.GetFileNameWithoutExtension(datasource.ConnectionInfo.Server);
                    //新文件名
                    string newFilename = System.IO.Path.GetFileNameWithoutExtension(fileDialog.FileName);
                    //新文件目录
                    System.IO.FileInfo newFileInfo = new System.IO.FileInfo(connectionInfo.Server);
                    string newPath = string.Empty;
                    m_closeDatasource = false;
                    // The shared flags are reset so that this reload starts a fresh close/open
                    // sequence.
                    m_bFirstOpen = true;
                    m_closeDatasource = false;
                    string strAlias = datasource.Alias;
                    bool bExistPass = false;//是否曾经存在密码
                    // Only file names are compared. World.udb in one folder and World.udb in
                    // another both give World, so this branch runs; picking Land.udb would skip
                    // it.
                    if (oldFilename.Equals(newFilename))//直接Close打开
                    {
                        // A datasource without a password is closed before reopening. One with a
                        // password is closed later, only once the entered password matches the old
                        // one.
                        if (string.IsNullOrEmpty(pasword))//对于没密码的文件，先关闭，再打开
                        {
                            Application.ActiveApplication.Workspace.Datasources.Close(strAlias);
                        }
                        // The first attempt uses an empty password. bExistPass reports whether the
                        // file requires a password, which controls the loop below.
                        datasource = _Toolkit.OpenFileDatasource(connectionInfo.Server, string.Empty, fileDialog.ReadOnlyChecked, true, out bExistPass);
                        if (datasource == null)
                        {
                            bool bCancel = false;
                            // The user is prompted repeatedly while the open fails, the file has a
                            // password, and the user has not cancelled.
                            while (datasource == null && bExistPass && !bCancel)
                            {
                                string strMessage = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_InputDatasourcePassword, Path.GetFileName(connectionInfo.Server));
                                string pass = UI.FormInput.ShowInputBox(CoreResources.String_Prompt, strMessage, true);
                                connectionInfo.Alias = strAlias;
                                // The datasource under the old alias is closed right before
                                // reopening, but only when the typed password equals the stored
                                // one.
                                if (pasword == pass)//不经过上面关闭的情况，有两种情况：
                                {                   //1：如果原密码为空，则上面执行了Close；2:原密码不为空，下次相同的密码也不需要执行打开操作了。
                                    Application.ActiveApplication.Workspace.Datasources.Close(strAlias);
                                }
                                // ShowInputBox returns null on cancel, which ends the loop with
                                // datasource still null.
                                if (pass == null)//点击取消时 pass = null
                                {
                                    bCancel = true;
                                }
                                else
                                {
                                    datasource = _Toolkit.OpenFileDatasource(connectionInfo.Server, pass, fileDialog.ReadOnlyChecked, false, out bExistPass);
                                }
                            }
                        }
                        // A failed reopen is counted and reported in the output window with the
                        // file path.
                        if (datasource == null)
                        {
                            failedDatasourceCount++;
                            message = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_OpenDatasourceFailed, connectionInfo.Server);
                            Application.ActiveApplication.Output.Output(message);
                        }
                        if (fileDialog.FileNames.Length > 1)//最终统计结果信息
                        {
                            message = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_OpenDatasourceResultMsg, fileDialog.FileNames.Length, fileDialog.FileNames.Length - failedDatasourceCount, failedDatasourceCount);
                            Application.ActiveApplication.Output.Output(message);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The SQL Server, Oracle, Oracle Spatial and DB2 helpers share one pattern. Each opens the
        /// datasource dialog in reset mode, selects the engine tab, passes the old connection info,
        /// and shows the dialog at the cursor. The dialog itself performs the reopen.
        /// </summary>
        private void ReloadSQLServerDatasource(DatasourceConnectionInfo connection)
        {
            try
            {
                SuperMap.Desktop._FormDatasourceOpen form = new _FormDatasourceOpen();
                form.IsReset = true;
                form.Text = SuperMap.Desktop.Properties.DataViewResources.String_ResetDatasource;
                form.ButtonBar.SelectItem(EngineType.SQLPlus);
                form.DatasourceInfo.DatasourceCloseInfo = connection;
                form.Location = Cursor.Position;
                form.ShowDialog();
            }
            catch
            {
            }
        }

        private void ReloadOracleDatasource(DatasourceConnectionInfo connection)
        {
            try
            {
                SuperMap.Desktop._FormDatasourceOpen form = new _FormDatasourceOpen();
                form.IsReset = true;
                form.Text = SuperMap.Desktop.Properties.DataViewResources.String_ResetDatasource;
                form.ButtonBar.SelectItem(EngineType.OraclePlus);
                form.DatasourceInfo.DatasourceCloseInfo = connection;
                form.Location = Cursor.Position;
                form.ShowDialog();
            }
            catch
            {
            }
        }

        private void ReloadOracleSpatialDatasource(DatasourceConnectionInfo connection)
        {
            try
            {
                SuperMap.Desktop._FormDatasourceOpen form = new _FormDatasourceOpen();
                form.IsReset = true;
                form.Text = SuperMap.Desktop.Properties.DataViewResources.String_ResetDatasource;
                form.ButtonBar.SelectItem(EngineType.OracleSpatial);
                form.DatasourceInfo.DatasourceCloseInfo = connection;
                form.Location = Cursor.Position;
                form.ShowDialog();
            }
            catch
            {
            }
        }

        private void ReloadPostgreSQLDatasource(DatasourceConnectionInfo connection)
        {
        }

        private void ReloadDB2Datasource(DatasourceConnectionInfo connection)
        {
            try
            {
                SuperMap.Desktop._FormDatasourceOpen form = new _FormDatasourceOpen();
                form.IsReset = true;
                form.Text = SuperMap.Desktop.Properties.DataViewResources.String_ResetDatasource;
                form.ButtonBar.SelectItem(EngineType.DB2);
                form.DatasourceInfo.DatasourceCloseInfo = connection;
                form.Location = Cursor.Position;
                form.ShowDialog();
            }
            catch
            {
            }
        }

        private void ReloadDMPlusDatasource(DatasourceConnectionInfo connection)
        {
        }

        private void ReloadKingbaseDatasource(DatasourceConnectionInfo connection)
        {
        }

        /// <summary>
        /// Unlike the other dialog-based helpers, this one does not set IsReset.
        /// </summary>
        private void ReloadOGCDatasource(DatasourceConnectionInfo connection)
        {
            try
            {
                SuperMap.Desktop._FormDatasourceOpen form = new _FormDatasourceOpen();
                form.Text = SuperMap.Desktop.Properties.DataViewResources.String_ResetDatasource;
                form.ButtonBar.SelectItem(EngineType.OGC);
                form.DatasourceInfo.DatasourceCloseInfo = connection;
                form.Location = Cursor.Position;
                form.ShowDialog();
            }
            catch
            {
            }
        }

        private void ReloadiServerRestDatasource(DatasourceConnectionInfo connection)
        {
        }

        private void ReloadSuperMapCloudDatasource(DatasourceConnectionInfo connection)
        {
        }

        private void ReloadGoogleMapsDatasource(DatasourceConnectionInfo connection)
        {
        }

        private void ReloadMapWorldDatasource(DatasourceConnectionInfo connection)
        {
        }

        /// <summary>
        /// 选中节点时，对于关闭数据源，右键菜单的重新设置数据源可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enabled = false;

            try
            {
                WorkspaceControl workspaceManager = UI.CommonToolkit.GetWorkspaceManager();
                if (workspaceManager.SelectedNodes.Length == 1)
                {
                    WorkspaceTreeNodeBase node = workspaceManager.SelectedNodes[0] as WorkspaceTreeNodeBase;
                    if (node.NodeType == WorkspaceTreeNodeDataType.Datasource)
                    {
                        Datasource datasource = node.GetData() as Datasource;
                        // The command is enabled only for a datasource that is not connected. A
                        // missing workspace manager or non-datasource data throws and leaves the
                        // result false.
                        enabled = !datasource.IsConnected;
                    }
                }
            }
            catch
            {
            }
            return enabled;
        }
    }
}
