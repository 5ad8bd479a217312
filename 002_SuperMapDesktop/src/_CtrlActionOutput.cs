/*
 * Toggles the output dock bar, which is looked up in the main form's dock bar manager by the
 * _Output type. Enable, Check and Run each repeat that lookup. Enable requires the bar to exist,
 * Check mirrors its visibility, and Run flips it.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 切换输出窗口的显隐状态
    /// </summary>
    internal class _CtrlActionOutput : CtrlAction
    {
        public _CtrlActionOutput()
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
                    // and the catch logs it. Enable normally keeps the button disabled in that
                    // case.
                    IDockBar outputDockBar = main.DockBarManager[typeof(_Output)];
                    // Each run inverts the current visibility, so two clicks restore the original
                    // state.
                    if (outputDockBar.Visible)
                    {
                        outputDockBar.Visible = false;
                    }
                    else
                    {
                        outputDockBar.Visible = true;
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
                    IDockBar outputDockBar = main.DockBarManager[typeof(_Output)];
                    if (outputDockBar != null)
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
                    IDockBar outputDockBar = main.DockBarManager[typeof(_Output)];
                    // A missing bar and a hidden bar both report Unchecked.
                    if (outputDockBar != null && outputDockBar.Visible)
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
