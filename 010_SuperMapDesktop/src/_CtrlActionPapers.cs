/*
 * Toggle command that shows or hides the paper outline in the current layout window. Run flips
 * Paper.IsVisible and refreshes the layout. Enable requires a current layout window. Check reports
 * Checked while the paper is visible, so the button state follows the layout itself rather than a
 * stored field.
 */
using System;
using System.Windows.Forms;

using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 显示纸张范围按钮类
    /// </summary>
    internal class _CtrlActionPapers : CtrlAction
    {
        public _CtrlActionPapers()
        {
        }

        /// <summary>
        /// 构造函数,同时产生父类及子类
        /// </summary>
        public _CtrlActionPapers(IBaseItem caller, IForm formClass)
            :
            base(caller, formClass)
        {
        }

        /// <summary>
        /// 重写基类的方法
        /// </summary>
        public override void Run()
        {
            try
            {
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                // Each click inverts the current visibility: a visible outline becomes hidden and
                // a hidden one becomes visible.
                if (layout.MapLayoutControl.MapLayout.Paper.IsVisible)
                {
                    layout.MapLayoutControl.MapLayout.Paper.IsVisible = false;
                }
                else
                {
                    layout.MapLayoutControl.MapLayout.Paper.IsVisible = true;
                }

                // The refresh is needed so that the changed visibility is drawn.
                layout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (Exception ex)
            {
                // With no current layout this throws, and only the stack trace is logged.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 重写此方法,如果活动窗口是Layout类型的则此菜单可用，否则不可用
        /// </summary>
        public override bool Enable()
        {
            bool bReturn = false;
            try
            {
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                if (layout != null)
                {
                    bReturn = true;
                }
            }
            catch
            {
            }

            return bReturn;
        }

        /// <summary>
        /// 重写基类方法
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            CheckState check = CheckState.Unchecked;

            try
            {
                FormLayout layout = _PluginLayoutView.CurrentFormLayout;
                // With no current layout this throws, and the catch leaves the result as
                // Unchecked.
                if (layout.MapLayoutControl.MapLayout.Paper.IsVisible)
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
