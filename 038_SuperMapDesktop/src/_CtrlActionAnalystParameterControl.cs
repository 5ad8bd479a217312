/*
 * A menu command that shows or hides the dock bar holding _AnalystParameterContainer. Check
 * reports it as checked while the dock bar is visible, and Enable always returns true.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示/隐藏网络分析参数设置菜单命令
    /// </summary>
    internal class _CtrlActionAnalystParameterControl : CtrlAction
    {
        public _CtrlActionAnalystParameterControl()
        {
        }

        public _CtrlActionAnalystParameterControl(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
                if (dockBar != null)
                {
                    // Visibility is toggled, and a dock bar that has just been shown is also
                    // activated. Nothing happens when no dock bar is registered for that type.
                    dockBar.Visible = !dockBar.Visible;
                    if (dockBar.Visible)
                    {
                        dockBar.Active();
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are not rethrown; their stack trace is written to the application
                // output.
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }
        }

        public override System.Windows.Forms.CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
                // A missing dock bar reads as unchecked, as does an exception, which is logged
                // before the default is returned.
                if (dockBar != null && dockBar.Visible)
                {
                    check = CheckState.Checked;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return check;
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = true;
            }
            catch
            {
            }
            return enable;
        }
    }
}
