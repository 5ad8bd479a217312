/*
 * Asks whether to save a modified workspace before work continues, and saves the open windows and
 * then the workspace when the user agrees.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;


namespace SuperMap.Desktop.UI
{
    internal class _SaveWorkspacePrompt
    {

        /// <summary>
        /// Asks to save only when closing prompts are enabled and the workspace is modified;
        /// otherwise returns No without asking. Any exception is swallowed; if the answer was Yes,
        /// Cancel is returned, otherwise the result so far is returned.
        /// </summary>
        public static DialogResult ContinueWork(WorkspaceConnectionInfo info)
        {
            // No is the default and is returned when no prompt is shown.
            DialogResult result = DialogResult.No;
            WorkspaceConnectionInfo workspaceInfo = info;

            if (GlobalParameters.ShowWorkspaceClosingInfo && WorkspaceWrap.IsWorkspaceModified())
            {
                try
                {
                    result = MessageBox.Show(SuperMap.Desktop.Properties.CoreResources.String_SaveWorkspacePrompt, SuperMap.Desktop.Properties.CoreResources.String_SaveWorkspace, MessageBoxButtons.YesNoCancel);

                    switch (result)
                    {
                        case DialogResult.Yes:
                            FormWrap.SetWindowsNeedSaveState(false);
                            bool bSaveAllOpenedWindows = FormWrap.SaveAllOpenedWindows();
                            // The forms are closed, the save event is sent and the workspace is
                            // saved, in that order, only when all open windows were saved.
                            if (bSaveAllOpenedWindows == true)
                            {
                                Application.ActiveApplication.MainForm.FormManager.CloseAll();
                                WorkspaceWrap.SendSaveWorkspaceEvent(true, true, true, workspaceInfo);
                                Application.ActiveApplication.Workspace.Save();
                            }
                            else
                            {
                                // If the windows were not all saved, the whole check runs again
                                // and its result replaces this one. The user is therefore asked
                                // again as long as prompts are on and the workspace still counts
                                // as modified.
                                result = ContinueWork(info);
                            }
                            break;
                        // Cancel and No are returned to the caller unchanged.
                        case DialogResult.Cancel:
                            //取消关闭
                            break;
                        case DialogResult.No:
                            break;
                    }
                }
                catch
                {
                    if (result == DialogResult.Yes)
                    {
                        result = DialogResult.Cancel;
                    }
                }
            }
            return result;
        }
    }
}
