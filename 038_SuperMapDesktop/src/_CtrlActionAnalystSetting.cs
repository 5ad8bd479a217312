/*
 * Menu or toolbar action that shows or hides the dock bar registered for the _AnalystSetting type
 * and reports its state to the item.
 */
using System;
using SuperMap.Desktop;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示或关闭网络分析设置窗体
    /// </summary>
    internal class _CtrlActionAnalystSetting : CtrlAction
    {
        public _CtrlActionAnalystSetting()
        {
        }

        public _CtrlActionAnalystSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // The dock bar is looked up on each call, so the action follows whatever the dock
                // bar manager currently holds. A missing bar is ignored.
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystSetting)];
                if (dockBar != null)
                {
                    dockBar.Visible = !dockBar.Visible;

                    if (dockBar.Visible)
                    {
                        // Activating only when the bar has just become visible brings the reopened
                        // panel to the front.
                        dockBar.Active();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written to output; the error does not reach the caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;

            try
            {
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystSetting)];
                if (dockBar != null && dockBar.Visible == true)
                {
                    // The item shows as checked exactly while the panel is visible.
                    result = CheckState.Checked;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        public override bool Enable()
        {
            // The action is always available, because isEnabled becomes true before anything can
            // throw.
            bool isEnabled = false;
            try
            {
                isEnabled = true;
            }
            catch
            {
            }
            return isEnabled;
        }
    }
}
