/*
 * Keeps a ribbon text box showing the type name of the workspace, refreshed when the main form
 * loads and when a workspace is opened, saved under a new name or closed. Each handler is stored
 * in a field and attached through a weak event wrapper. Each wrapper is given a lambda that
 * detaches that wrapper from the event it was attached to.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionWorkspaceType : CtrlAction
    {
        #region 内存泄漏处理相关设置
        /// <summary>
        /// MainForm_Loaded弱引用事件
        /// </summary>
        private EventHandler WeakEventDelegate;
        /// <summary>
        /// These fields hold strong references to the handlers for as long as this action lives;
        /// the wrappers are built from these delegates.
        /// </summary>
        private WorkspaceOpenedEventHandler WeakWorkspaceOpenedDelegate;
        private WorkspaceSavedAsEventHandler WeakWorkspaceSaveAsDelegate;
        private WorkspaceClosedEventHandler WeakWorkspaceClosedDelegate;

        #endregion

        public _CtrlActionWorkspaceType(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                this.WeakEventDelegate = new EventHandler(MainForm_Loaded);
                this.WeakWorkspaceOpenedDelegate = new WorkspaceOpenedEventHandler(this.Workspace_Opened);
                this.WeakWorkspaceSaveAsDelegate = new WorkspaceSavedAsEventHandler(this.Workspace_SavedAs);
                this.WeakWorkspaceClosedDelegate = new WorkspaceClosedEventHandler(this.Workspace_Closed);
                // Each RemoveDelegateCode lambda receives the wrapper and removes it from the same
                // event it was added to.
                Application.ActiveApplication.MainForm.Loaded += new WeakEventHandler(WeakEventDelegate)
                {
                    RemoveDelegateCode = weakEventHandler => { Application.ActiveApplication.MainForm.Loaded -= weakEventHandler; }
                };
                Application.ActiveApplication.Workspace.Opened += new WeakWorkspaceOpenedEventHandler(WeakWorkspaceOpenedDelegate)
                {
                    RemoveDelegateCode = weakWorkspaceOpenedEventHandler => { Application.ActiveApplication.Workspace.Opened -= weakWorkspaceOpenedEventHandler; }
                };
                Application.ActiveApplication.Workspace.SavedAs += new WeakWorkspaceSaveAsEventHandler(WeakWorkspaceSaveAsDelegate)
                {
                    RemoveDelegateCode = weakWorkspaceSaveAsEventHandler => { Application.ActiveApplication.Workspace.SavedAs -= weakWorkspaceSaveAsEventHandler; }
                };
                Application.ActiveApplication.Workspace.Closed += new WeakWorkspaceClosedEventHandler(WeakWorkspaceClosedDelegate)
                {
                    RemoveDelegateCode = weakWorkspaceClosedEventHandler => { Application.ActiveApplication.Workspace.Closed -= weakWorkspaceClosedEventHandler; }
                };
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 主窗体事件

        private void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                SetTypeInfo(Application.ActiveApplication.Workspace);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
        {
            try
            {
                // Opened and Closed use the workspace carried by the event arguments, while Loaded
                // and SavedAs read the application's current workspace.
                SetTypeInfo(e.Workspace);
            }
            catch
            { }
        }

        private void Workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            try
            {
                SetTypeInfo(args.Workspace);
            }
            catch
            { }
        }

        private void Workspace_SavedAs(object sender, WorkspaceSavedAsEventArgs args)
        {
            try
            {
                SetTypeInfo(Application.ActiveApplication.Workspace);
            }
            catch
            { }
        }

        #endregion

        private void SetTypeInfo(Workspace workspace)
        {
            try
            {
                // If the caller is not an ITextBox, the cast gives null and the assignment throws,
                // which is logged; otherwise the text is the display name GetWorkspaceTypeName
                // gives for workspace.Type.
                ITextBox textBox = this.Caller as ITextBox;
                (textBox).Text = CommonToolkit.WorkspaceTypeWrap.GetWorkspaceTypeName(workspace.Type);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
