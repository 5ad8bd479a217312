/*
 * Saves the current workspace and reacts to save requests raised through
 * CommonToolkit.SaveWorkspaceEvent. Only the first instance constructed subscribes to that static
 * event, guarded by the static m_bInited flag. Run records the function and calls Run(info).
 * Run(info) hands default-type workspaces to the Save As action; otherwise it saves open windows,
 * may first write a UGC60 copy for older versions, and then calls Workspace.Save. The event
 * handler uses the DialogResult of Run(info) to decide whether to close windows, close the
 * workspace and open a new connection. Enable follows whether the workspace has been modified.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop.UI;
    using System.Xml;

    internal class _CtrlActionWorkspaceSave : CtrlAction
    {
        /// <summary>
        /// Shared by all instances: once it is true, later constructors do not subscribe again.
        /// </summary>
        static bool m_bInited = false;
        /// <summary>
        /// Connection to open after a successful save, taken from the most recent
        /// SaveWorkspaceEvent; null means nothing is opened.
        /// </summary>
        private WorkspaceConnectionInfo m_newWorkspaceConnectionInfo;

        public _CtrlActionWorkspaceSave(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            if (m_bInited == false)
            {
                m_bInited = true;
                this.m_newWorkspaceConnectionInfo = null;
                SuperMap.Desktop.CommonToolkit.SaveWorkspaceEvent += new SuperMap.Desktop.CommonToolkit.SaveWorkspaceEventHandler(_Toolkit_SaveWorkspaceEvent);
            }
        }

        /// <summary>
        /// If no save is requested, windows and the workspace are closed as the flags ask, without
        /// saving. If a save is requested and Run(info) returns OK, the same closes happen and then
        /// the new connection, if any, is opened. Otherwise nothing is closed and Handled is set to
        /// false.
        /// </summary>
        private void _Toolkit_SaveWorkspaceEvent(object sender, SuperMap.Desktop.CommonToolkit.SaveWorkspaceEventArgs e)
        {
            try
            {
                this.m_newWorkspaceConnectionInfo = e.NewWorkspaceConnectionInfo;
                if (e.SaveCurrentWorkspace == false)
                {
                    if (e.CloseAllOpenedWindows)
                    {
                        Application.ActiveApplication.MainForm.FormManager.CloseAll();
                    }

                    if (e.CloseWorkspace)
                    {

                        Application.ActiveApplication.Workspace.Close();
                    }
                }
                else if (e.SaveCurrentWorkspace && Run(this.m_newWorkspaceConnectionInfo) == System.Windows.Forms.DialogResult.OK)
                {
                    if (e.CloseAllOpenedWindows)
                    {
                        Application.ActiveApplication.MainForm.FormManager.CloseAll();
                    }

                    if (e.CloseWorkspace)
                    {
                        Application.ActiveApplication.Workspace.Close();
                    }

                    if (this.m_newWorkspaceConnectionInfo != null)
                    {
                        _Toolkit.OpenWorkspace(this.m_newWorkspaceConnectionInfo, false);
                    }
                }
                else
                {
                    // This is the only branch that writes back to the event args.
                    e.Handled = false;
                }


            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WorkspaceSaveID);
                // Passes null, so no connection is handed to the Save As action.
                this.Run(null);


            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns false when a "worksapce" element has a visoncheck attribute equal to "False"
        /// (the case-sensitive result of false.ToString()), and true otherwise. Any exception, such
        /// as a missing file or attribute, ends the check with the value reached so far.
        /// </summary>
        private bool IsShowWorspaceVison()
        {
            bool bReturn = true;
            try
            {
                string filePath = CommonToolkit.PathWrap.GetFullPathName("../Configuration/SuperMap.Desktop.Startup.xml");
                XmlNode node = CommonToolkit.XmlWrap.GetRootNode(filePath);

                XmlDocument document = new XmlDocument();
                document.Load(filePath);
                XmlNodeList nodeList = document.GetElementsByTagName("worksapce");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    string strIsSetPaswd = nodeList[i].Attributes["visoncheck"].Value;
                    if (strIsSetPaswd.Equals(false.ToString()))
                        bReturn = false;
                }
            }
            catch
            {
            }

            return bReturn;
        }

        /// <summary>
        /// 将当前工作空间另存为UGC6o
        /// </summary>
        private void SaveWorkspaceToUGC6o(FunctionID funID)
        {
            try
            {
                // Writes a copy beside the current file with version UGC60 and a changed
                // extension, matched regardless of case: a.smw becomes a.smwu and a.SXW becomes
                // a.sxwu, while other extensions keep the same path. Errors are logged under
                // funID.
                WorkspaceConnectionInfo currentInfo = Application.ActiveApplication.Workspace.ConnectionInfo;
                WorkspaceConnectionInfo saveAsInfo = new WorkspaceConnectionInfo(currentInfo);
                string filePath = currentInfo.Server;
                string strExType = System.IO.Path.GetExtension(currentInfo.Server);
                strExType = strExType.ToLower();
                if (strExType.Equals(".smw"))
                    filePath = System.IO.Path.ChangeExtension(filePath, ".smwu");
                else if (strExType.Equals(".sxw"))
                    filePath = System.IO.Path.ChangeExtension(filePath, ".sxwu");
                saveAsInfo.Server = filePath;
                saveAsInfo.Version = WorkspaceVersion.UGC60;
                Application.ActiveApplication.Workspace.SaveAs(saveAsInfo);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
        }

        /// <summary>
        /// 在菜单中「另存为...」用来调用的运行方法。
        /// </summary>
        private DialogResult Run(WorkspaceConnectionInfo info)
        {
            // Stays OK unless the Save As action returns something else, the version tip dialog is
            // not confirmed, or an exception occurs; a read-only workspace skips saving and still
            // returns OK.
            DialogResult result = DialogResult.OK;
            try
            {
                WorkspaceType type = Application.ActiveApplication.Workspace.Type;
                // Default-type workspaces go to the Save As ribbon action, with info passed
                // through; if that item is disabled, nothing is saved and OK is returned.
                if (type == WorkspaceType.Default)
                {
                    IBaseItem baseItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionWorkspaceSaveAs)];
                    if (baseItem.Enabled)
                    {
                        result = (baseItem.CtrlAction as _CtrlActionWorkspaceSaveAs).Run(info);
                    }
                }
                else
                {
                    SuperMap.Data.WorkspaceVersion version = Application.ActiveApplication.Workspace.Version;

                    bool isCanSave = true;
                    // Nothing is saved for a read-only workspace.
                    if ((CommonToolkit.WorkspaceWrap.IsWorkspaceReadonly()) == false)
                    {
                        if (Application.ActiveApplication.MainForm.FormManager.Count > 0)
                        {
                            CommonToolkit.FormWrap.SaveAllOpenedWindows();
                        }

                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.WorkspaceSaveID);
                        
                        // UGC60 and UGC70 workspaces are saved in place directly; any other
                        // version may first get a UGC60 copy through SaveWorkspaceToUGC6o.
                        switch (version)
                        {
                            case WorkspaceVersion.UGC60:
                                break;
                            case WorkspaceVersion.UGC70:
                                break;
                            default:
                                //解决需求中提到的另存为问题
                                if (IsShowWorspaceVison())
                                {
                                    SuperMap.Desktop.UI._FormWorkspaceSaveTip formTip = new UI._FormWorkspaceSaveTip();
                                    // OK with m_bSaveWorkspace set writes the UGC60 copy before
                                    // the in-place save, and OK without it saves only in place;
                                    // any other dialog result cancels the whole save.
                                    if (formTip.ShowDialog() == DialogResult.OK)
                                    {
                                        if (formTip.m_bSaveWorkspace)
                                            SaveWorkspaceToUGC6o(FunctionID.WorkspaceSaveID);
                                    }
                                    else
                                    {
                                        isCanSave = false;
                                        result = DialogResult.Cancel;
                                    }
                                }
                                else
                                {
                                    // When the tip is turned off in the configuration, the UGC60
                                    // copy is written without asking.
                                    SaveWorkspaceToUGC6o(FunctionID.WorkspaceSaveID);
                                }
                                break;
                        }

                        // Save runs only if the tip dialog was not cancelled; a cancelled or
                        // unsuccessful save is recorded as FunctionFailed.
                        if (isCanSave && Application.ActiveApplication.Workspace.Save())
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.WorkspaceSaveID);
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.WorkspaceSaveID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.WorkspaceSaveID);
                // An exception reports Cancel, so the save event handler closes nothing and opens
                // no new connection.
                result = DialogResult.Cancel;
            }
            return result;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Enabled only while the workspace reports modifications; an exception leaves it
                // disabled.
                enable = CommonToolkit.WorkspaceWrap.IsWorkspaceModified();
            }
            catch
            {
            }
            return enable;
        }
    }
}
