/*
 * Keeps a toolbar text box and the active workspace caption in step. The constructor subscribes
 * through weak wrappers to the main form loading and to the workspace open, close and save-as
 * events. Each of these handlers refreshes the text box from a workspace through SetNameInfo. Run
 * works in the other direction: it pushes the typed text into the caption, or restores the caption
 * when the box is empty, and raises WorkspaceRenamed when the caption changed.
 */
using System;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop {
    /// <summary>
    /// 修改工作空间名
    /// </summary>
    internal class _CtrlActionWorkspaceName : CtrlAction {

        public event _WorkspaceRenamedCtrlActionEventHandler WorkspaceRenamed;
        /// <summary>
        /// These fields hold strong references to the handler delegates. The events receive only
        /// the Weak* wrappers built around them, so these fields are what keep the delegates
        /// reachable for as long as this action exists.
        /// </summary>
        private EventHandler WeakEventDelegate;
        private WorkspaceOpenedEventHandler WeakWorkspaceOpenDelegate;
        private WorkspaceClosedEventHandler WeakWorkspaceClosedDelegate;
        private WorkspaceSavedAsEventHandler WeakWorkspaceSavedAsDelegate;

        public _CtrlActionWorkspaceName(IBaseItem caller, IForm formClass)
            : base(caller, formClass) {
            try {
                WeakEventDelegate = new EventHandler(MainForm_Loaded);
                WeakWorkspaceOpenDelegate = new WorkspaceOpenedEventHandler(Workspace_Opened);
                WeakWorkspaceClosedDelegate = new WorkspaceClosedEventHandler(Workspace_Closed);
                WeakWorkspaceSavedAsDelegate = new WorkspaceSavedAsEventHandler(Workspace_SavedAs);

                // Each wrapper is given a RemoveDelegateCode lambda that detaches that same
                // wrapper from the event it was added to, here MainForm.Loaded.
                Application.ActiveApplication.MainForm.Loaded += new WeakEventHandler(WeakEventDelegate) { RemoveDelegateCode = (weakEventHandler) => { Application.ActiveApplication.MainForm.Loaded -= weakEventHandler; } };

                Application.ActiveApplication.Workspace.Opened += new WeakWorkspaceOpenedEventHandler(WeakWorkspaceOpenDelegate) { RemoveDelegateCode = (weakWorkspaceOpenedEventHandler) => { Application.ActiveApplication.Workspace.Opened -= weakWorkspaceOpenedEventHandler; } };

                Application.ActiveApplication.Workspace.Closed += new WeakWorkspaceClosedEventHandler(WeakWorkspaceClosedDelegate) { RemoveDelegateCode = (weakWorkspaceClosedEventHandler) => { Application.ActiveApplication.Workspace.Closed -= weakWorkspaceClosedEventHandler; } };

                Application.ActiveApplication.Workspace.SavedAs += new WeakWorkspaceSaveAsEventHandler(WeakWorkspaceSavedAsDelegate) { RemoveDelegateCode = (weakWorkspaceSaveAsEventHandler) => { Application.ActiveApplication.Workspace.SavedAs -= weakWorkspaceSaveAsEventHandler; } };
            }
            catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run() {
            try {
                // Caller is treated as the bound text box. oldName is captured before any change
                // so that the rename check at the end compares against the caption as it was.
                ITextBox textBox = Caller as ITextBox;
                string name = string.Empty;

                string oldName = Application.ActiveApplication.Workspace.Caption;
                // When the box is empty, a non-empty current caption is kept; otherwise the
                // default caption resource is used and written into the workspace. Example:
                // caption "A" and box "" give name "A" and raise no event.
                if (textBox.Text.Equals(string.Empty)) {
                    if (oldName != null && !oldName.Equals(string.Empty)) {
                        name = oldName;
                    }
                    else {
                        name = DataViewResources.String_TextBox_DefaultWorkspaceCaption;
                        Application.ActiveApplication.Workspace.Caption = name;
                    }
                }
                else {
                    // The caption is read back after assignment, and that value, not the raw text,
                    // is what gets shown in the box and reported in the event.
                    Application.ActiveApplication.Workspace.Caption = textBox.Text;
                    name = Application.ActiveApplication.Workspace.Caption;
                }

                textBox.Text = name;

                // The event fires only when there are subscribers and the final caption differs
                // from the one before. Typing "B" over caption "A" raises it with new name "B" and
                // old name "A".
                if (this.WorkspaceRenamed != null && !oldName.Equals(name)) {
                    this.WorkspaceRenamed(this,
                    new _WorkspaceRenamedCtrlActionEventArgs(name, oldName));
                }
            }
            catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void MainForm_Loaded(object sender, System.EventArgs e) {
            try {
                SetNameInfo(Application.ActiveApplication.Workspace);
            }
            catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Opened and SavedAs use the workspace carried in their event arguments, while Loaded and
        /// Closed read the application's active workspace.
        /// </summary>
        private void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e) {
            try {
                SetNameInfo(e.Workspace);
            }
            catch {
            }
        }

        private void Workspace_SavedAs(object sender, WorkspaceSavedAsEventArgs args) {
            try {
                SetNameInfo(args.Workspace);
            }
            catch {
            }
        }

        private void Workspace_Closed(object sender, WorkspaceClosedEventArgs args) {
            try {
                SetNameInfo(Application.ActiveApplication.Workspace);
            }
            catch {
            }
        }

        /// <summary>
        /// Shows the given workspace's caption in the text box. A null or empty caption is replaced
        /// by the default caption resource, which is also written to the active workspace's
        /// Caption.
        /// </summary>
        private void SetNameInfo(Workspace workspace) {
            try {
                ITextBox textBox = Caller as ITextBox;
                if (workspace.Caption != null && !workspace.Caption.Equals(string.Empty)) {
                    textBox.Text = workspace.Caption;
                }
                else {
                    textBox.Text = DataViewResources.String_TextBox_DefaultWorkspaceCaption;
                    Application.ActiveApplication.Workspace.Caption = textBox.Text;
                }
            }
            catch (Exception ex) {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
