/*
 * Toggles the IsOverlapDisplayed flag of the current layout and redraws it. Check mirrors the flag
 * so the button shows its state.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 图片排版：单页面覆盖
    /// </summary>
    internal class _CtrlActionIsOverlapDisplayed : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionIsOverlapDisplayed()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionIsOverlapDisplayed(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // Usage is recorded before the layout is touched, so it is counted even if the
                // toggle then fails.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutViewIsOverlapDisplayed);

                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                SuperMap.Layout.MapLayout layout = layoutForm.MapLayoutControl.MapLayout;
                // Flips the current value, and Refresh then redraws the layout with the new
                // setting.
                layout.IsOverlapDisplayed = (!layout.IsOverlapDisplayed);

                layout.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutViewIsOverlapDisplayed);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                if (layoutForm != null)
                {
                    enable = true;
                }

            }
            catch { }
            // True whenever any layout form is current, regardless of selection.
            return enable;
        }

        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                // If there is no current layout form, the exception is swallowed and the state
                // stays Unchecked.
                if (layoutForm.MapLayoutControl.MapLayout.IsOverlapDisplayed)
                {
                    check = CheckState.Checked;
                }

            }
            catch { }
            return check;
        }
    }
}
