/*
 * Shows or hides the horizontal scroll bar of the current layout window. Run records the function
 * use, inverts FormLayout.IsHorizontalScrollBarVisible and then calls ResizeLayoutControl, so the
 * resize sees the new flag value. Enable is true whenever a current layout exists, and Check is
 * Checked while the scroll bar flag is set. Run logs failures as Debug output, while Enable and
 * Check swallow them and return false or Unchecked.
 */
using System;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局横向滚动条的点击事件
    /// </summary>
    class _CtrlActionHorizontalScorllBar : CtrlAction
    {
        public _CtrlActionHorizontalScorllBar()
        { }

        public _CtrlActionHorizontalScorllBar(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.LayoutHorizontalScrollBar);

                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Inverting rather than assigning makes each click alternate the state: visible
                // becomes hidden and hidden becomes visible.
                formLayout.IsHorizontalScrollBarVisible = !formLayout.IsHorizontalScrollBarVisible;
                formLayout.ResizeLayoutControl();

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, SuperMap.Desktop.InfoType.Debug, SuperMap.Desktop.FunctionID.LayoutHorizontalScrollBar);

            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                if (formLayout != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }
        public override CheckState Check()
        {
            CheckState check = CheckState.Unchecked;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                // A null layout throws here, and the empty catch leaves the result Unchecked.
                if (formLayout.IsHorizontalScrollBarVisible)
                {
                    check = CheckState.Checked;
                }
            }
            catch
            {
            }
            return check;
        }
    }
}
