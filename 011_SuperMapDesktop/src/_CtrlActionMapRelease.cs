/*
 * Starts the map release wizard from a command. Run first brings the workspace to a saved state
 * through PrepareWorkspace, which may show several Yes/No prompts and a save-as dialog. It then
 * requires a workspace that is not of DEFAULT type, plus a logged-in user or a confirmed login,
 * before it opens _FormMapReleaseWizard modally. Each failure ends in a message box or an output
 * line, and exceptions are caught and logged.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapRelease : SuperMap.Desktop.CtrlAction
    {
        public _CtrlActionMapRelease() : base()
        {
            
        }

        public _CtrlActionMapRelease(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        public override void Run()
        {
            try
            {
                // Logs the use of the function before any checks, so it is recorded even when
                // preparation fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapRelease);

                bool isSuccess = this.PrepareWorkspace();

                if (isSuccess)
                {
                    // Reads ConnectionInfo.Type after preparation; a workspace still of DEFAULT
                    // type here gets the please-save message instead of the wizard.
                    if (Application.ActiveApplication.Workspace.ConnectionInfo.Type != WorkspaceType.DEFAULT)
                    {
                        if (UserConfig.User.IsLogin)
                        {
                            _FormMapReleaseWizard mapReleaseWizardForm = new _FormMapReleaseWizard();
                            mapReleaseWizardForm.ShowDialog();
                        }
                        else
                        {
                            SuperMap.Desktop.UI._FormLoginConfirm form = new SuperMap.Desktop.UI._FormLoginConfirm();
                            DialogResult result = form.ShowDialog();

                            // OK and Ignore both open the wizard. No reports a failed login, and
                            // any other result, such as Cancel, reports cancellation.
                            if (result == DialogResult.OK || result == DialogResult.Ignore)
                            {
                                _FormMapReleaseWizard mapReleaseWizardForm = new _FormMapReleaseWizard();
                                mapReleaseWizardForm.ShowDialog();
                            }
                            else if (result == DialogResult.No)
                            {
                                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetServicesResources.String_iMapRelease_LoginFaild);
                            }
                            else
                            { 
                                Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.NetServicesResources.String_iMapRelease_Cancel);                            
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(SuperMap.Desktop.Properties.NetServicesResources.String_iServer_Message_PleaseSave, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);
                    }
                }
                else
                {
                    MessageBox.Show(SuperMap.Desktop.Properties.NetServicesResources.String_iMapReader_Message_PreparedFaild, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns true when the workspace is ready for release. The steps run in this order: save
        /// all open windows, deal with memory datasources, then save a modified workspace, sending
        /// a DEFAULT one through the save-as dialog.
        /// </summary>
        private bool PrepareWorkspace()
        {
            bool success = true;
            // A false result here skips every later step and returns false.
            bool saved = Application.ActiveApplication.MainForm.FormManager.SaveAll(true);
            bool saveMemory = true;

            if (saved)
            {
                if (CommonToolkit.DatasourceWrap.IsContianMemoryDatasource(Application.ActiveApplication.Workspace))
                {
                    string[] memoryDatasources = CommonToolkit.DatasourceWrap.GetMemoryDatasources(Application.ActiveApplication.Workspace);
                    string datasourceNames = string.Empty;

                    // Joins the names with "、" and appends the last one outside the loop, so no
                    // separator trails; ["A","B","C"] gives "A、B、C", and a single name gives just
                    // "A".
                    for (int i = 0;i < memoryDatasources.Length - 1; i++)
                    {
                        datasourceNames = datasourceNames + memoryDatasources[i] + "、";
                    }

                    datasourceNames += memoryDatasources[memoryDatasources.Length - 1];
                    string message = string.Format(SuperMap.Desktop.Properties.NetServicesResources.String_Message_SaveMemoryDatasource, datasourceNames);

                    DialogResult dialogResult = MessageBox.Show(message, SuperMap.Desktop.Properties.CoreResources.String_SaveWorkspace, MessageBoxButtons.YesNo);

                    // No keeps the memory datasources and skips the workspace checks below,
                    // leaving success true; Yes closes them first.
                    if (dialogResult == DialogResult.No)
                    {
                        saveMemory = false;
                    }
                    else
                    {
                        CommonToolkit.DatasourceWrap.CloseMemoryDatasource();
                    }
                }

                if (saveMemory)
                {
                    if (CommonToolkit.WorkspaceWrap.IsWorkspaceModified())
                    {
                        DialogResult result = MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_SaveWorkspacePrompt, SuperMap.Desktop.Properties.CoreResources.String_SaveWorkspace, MessageBoxButtons.YesNo);

                        if (result == DialogResult.Yes)
                        {
                            // A DEFAULT workspace goes through the save-as dialog; any other type
                            // is saved in place with Save.
                            if (Application.ActiveApplication.Workspace.Type == WorkspaceType.DEFAULT)
                            {
                                success = PrepareWorkspaceDefault();
                            }
                            else
                            {
                                success = Application.ActiveApplication.Workspace.Save();
                            }
                        }
                        else if (result == DialogResult.No)
                        {
                            // Declining to save is final only for a workspace that is not DEFAULT,
                            // which returns true unsaved. For a DEFAULT one a second prompt asks
                            // for confirmation: No there opens the save-as dialog, while Yes makes
                            // preparation fail.
                            if (Application.ActiveApplication.Workspace.Type == WorkspaceType.DEFAULT)
                            {
                                DialogResult confirmResult = MessageBox.Show(SuperMap.Desktop.Properties.NetServicesResources.String_iServer_Message_NoSavingIsCertain, SuperMap.Desktop.Properties.CoreResources.String_Prompt, MessageBoxButtons.YesNo);
                                if (confirmResult == DialogResult.No)
                                {
                                    success = PrepareWorkspaceDefault();
                                }
                                else
                                {
                                    success = false;
                                }
                            }
                        }
                    }
                    else if (Application.ActiveApplication.Workspace.Type == WorkspaceType.DEFAULT)
                    {
                        success = PrepareWorkspaceDefault();
                    }
                }
            }
            else
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Shows the save-as dialog in its Default mode and reports success only when it closes
        /// with OK.
        /// </summary>
        private bool PrepareWorkspaceDefault()
        {
            bool value = true;
            SuperMap.Desktop.UI._FormWorkspaceSaveAs form = new SuperMap.Desktop.UI._FormWorkspaceSaveAs(UI._FormWorkspaceSaveAs.WorkspaceSaveType.Default);

            value = form.ShowDialog() == DialogResult.OK;

            return value;
        }

        /// <summary>
        /// Adds nothing to the base check.
        /// </summary>
        public override bool Enable()
        {
            return base.Enable();
        }
    }
}
