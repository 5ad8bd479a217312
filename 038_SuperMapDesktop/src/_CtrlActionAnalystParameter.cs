/*
 * Toggles the dock bar that hosts _AnalystParameterContainer. Run flips its visibility and
 * activates it when it is shown. Check reports Checked while the bar is visible, and Enable always
 * returns true. If the bar is not registered, Run does nothing and Check returns Unchecked.
 */
using System;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络分析参数选择
    /// </summary>
	internal class _CtrlActionAnalystParameter : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
		public _CtrlActionAnalystParameter()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <param name="formClass">Form 类型</param>
		public _CtrlActionAnalystParameter(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
			: base(caller, formClass)
        {
        }

        /// <summary>
        /// 执行操作
        /// </summary>
        public override void Run()
        {
            try
            {
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
                if (dockBar != null)
                {
                    // The bar is activated only when this toggle shows it, not when it hides it.
                    dockBar.Visible = !dockBar.Visible;

                    if (dockBar.Visible)
                    {
                        dockBar.Active();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, without the exception message or info type that
                // Check passes.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 选中
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;

            try
            {
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_AnalystParameterContainer)];
                if (dockBar != null && dockBar.Visible)
                {
                    state = CheckState.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return state;
        }

        /// <summary>
        /// 可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Assigned inside the try with nothing that can throw, so the action is always
                // enabled.
                enable = true;
            }
            catch
            { }
            return enable;
        }

    }
}
