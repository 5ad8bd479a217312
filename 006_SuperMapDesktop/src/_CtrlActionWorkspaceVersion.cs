/*
 * Keeps a text box showing the version name of the workspace. Four weakly wrapped handlers cover
 * main form load, workspace opened, saved-as and closed, and each one calls SetVersionInfo.
 * SetVersionInfo converts the workspace Version through WorkspaceWrap.GetWorkspaceVersionName and
 * writes the result to the caller's text box. The delegate fields tie each handler's lifetime to
 * this action, and each wrapper gets a lambda that removes it from its event.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using System.Diagnostics;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionWorkspaceVersion:CtrlAction
	{
        /// <summary>
        /// One field per event. Each holds the strong delegate that its weak wrapper below is built
        /// from.
        /// </summary>
        private EventHandler WeakEventDelegate;
        private WorkspaceOpenedEventHandler WeakWorkspaceOpenedDelegate;
        private WorkspaceSavedAsEventHandler WeakWorkspaceSaveAsDelegate;
        private WorkspaceClosedEventHandler WeakWorkspaceClosedDelegate;

		public _CtrlActionWorkspaceVersion()
        {
			try
			{
				WeakEventDelegate = new EventHandler(MainForm_Loaded);
                WeakWorkspaceOpenedDelegate = new WorkspaceOpenedEventHandler(Workspace_Opened);
                WeakWorkspaceSaveAsDelegate = new WorkspaceSavedAsEventHandler(Workspace_SavedAs);
				WeakWorkspaceClosedDelegate = new WorkspaceClosedEventHandler(Workspace_Closed);

				// Loaded sets the text from the workspace current when the main form finishes
				// loading, before any workspace event has fired.
				Application.ActiveApplication.MainForm.Loaded += new WeakEventHandler(WeakEventDelegate) { RemoveDelegateCode = (weakEventHandler) => { Application.ActiveApplication.MainForm.Loaded -= weakEventHandler; } };

                Application.ActiveApplication.Workspace.Opened += new WeakWorkspaceOpenedEventHandler(WeakWorkspaceOpenedDelegate) { RemoveDelegateCode = (weakWorkspaceOpenedEventHandler) => { Application.ActiveApplication.Workspace.Opened -= weakWorkspaceOpenedEventHandler; } }; 

                Application.ActiveApplication.Workspace.SavedAs += new WeakWorkspaceSaveAsEventHandler(WeakWorkspaceSaveAsDelegate) { RemoveDelegateCode = (weakWorkspaceSaveAsEventHandler) => { Application.ActiveApplication.Workspace.SavedAs -= weakWorkspaceSaveAsEventHandler; } };
				
                Application.ActiveApplication.Workspace.Closed += new WeakWorkspaceClosedEventHandler(WeakWorkspaceClosedDelegate) { RemoveDelegateCode = (weakWorkspaceClosedEventHandler) => { Application.ActiveApplication.Workspace.Closed -= weakWorkspaceClosedEventHandler; } }; 
			}
			catch (System.Exception ex)
			{
                Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}

        /// <summary>
        /// Unlike the workspace handlers, this one logs its own exceptions.
        /// </summary>
        private void MainForm_Loaded(object sender, EventArgs e)
        {
            try
            {
                this.SetVersionInfo(Application.ActiveApplication.Workspace);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

		private void Workspace_Opened(object sender, WorkspaceOpenedEventArgs e)
		{
			try
			{
				// Opened and SavedAs take the workspace from the event arguments. Loaded and
				// Closed read the application's current workspace instead.
				this.SetVersionInfo(e.Workspace);
			}
			catch
			{
			}
		}

		private void Workspace_SavedAs(object sender, WorkspaceSavedAsEventArgs args)
		{
			try
			{
				this.SetVersionInfo(args.Workspace);
			}
			catch
			{
			}
		}

		private void Workspace_Closed(object sender, WorkspaceClosedEventArgs args)
		{
			try
			{
				// After a close, the text is refreshed from whatever workspace the application now
				// holds.
				this.SetVersionInfo(Application.ActiveApplication.Workspace);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Exceptions are caught and logged here, so the empty catch blocks in the callers rarely
		/// come into play.
		/// </summary>
		private void SetVersionInfo(Workspace workspace)
		{
			try
			{
                // If Caller is not an ITextBox the cast yields null. The assignment then throws
                // and only the stack trace is logged.
                ITextBox textBox = this.Caller as ITextBox;
                textBox.Text = CommonToolkit.WorkspaceWrap.GetWorkspaceVersionName(workspace.Version);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
		}
	}
}
