/*
 * Toggles the workspace control manager's dock bar, which is looked up in the main form's dock bar
 * manager by its type. Enable, Check and Run each repeat that lookup. Enable requires the bar to
 * exist, Check mirrors its visibility, and Run flips it.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 切换界面停靠控件的显隐状态
    /// </summary>
    internal class _CtrlActionWorkspaceManager : CtrlAction
    {
        public _CtrlActionWorkspaceManager()
        {
        }

        public override void Run()
        {
            try
            {
                IFormMain main = Application.ActiveApplication.MainForm;
                if (main != null)
                {
                    // Run does not test for null here; a missing bar makes the Visible read throw,
                    // and the catch logs it.
                    IDockBar dockBar = main.DockBarManager[typeof(UI.WorkspaceControlManager)];
                    // Each run inverts the current visibility, so two clicks restore the original
                    // state.
                    if (dockBar.Visible)
                    {
                        dockBar.Visible = false;
                    }
                    else
                    {
                        dockBar.Visible = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            // Stays false when there is no main form, when the manager returns no bar, or when the
            // lookup throws.
            bool enable = false;
            try
            {

                IFormMain main = Application.ActiveApplication.MainForm;
                if (main != null)
                {
                    IDockBar dockBar = main.DockBarManager[typeof(UI.WorkspaceControlManager)];
                    if (dockBar != null)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }

            return enable;
        }

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {

                IFormMain main = Application.ActiveApplication.MainForm;
                if (main != null)
                {
                    IDockBar dockBar = main.DockBarManager[typeof(UI.WorkspaceControlManager)];
                    // Without a null test, a missing bar throws here; the empty catch leaves the
                    // state Unchecked.
                    if (dockBar.Visible)
                    {
                        checkState = CheckState.Checked;
                    }
                    else
                    {
                        checkState = CheckState.Unchecked;
                    }
                }
            }
            catch
            {
            }

            return checkState;
        }
    }
}
