/*
 * Toggles RefreshAtTracked on the current layout's control. Enable requires a current layout, and
 * Check shows Checked while the flag is on. Run records the function ID first, and any exception
 * is logged with that ID.
 */
using System;
using SuperMap.Layout;
using SuperMap.UI;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 动态刷新功能的类
    /// </summary>
    internal class _CtrlActionLayoutIsRefreshAtTracked : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionLayoutIsRefreshAtTracked()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">动作信息</param>
        /// <param name="formClass">窗体类型</param>
        public _CtrlActionLayoutIsRefreshAtTracked(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 执行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutIsRefreshAtTracked);
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                // Each run flips the flag, e.g. false becomes true.
                layoutForm.MapLayoutControl.RefreshAtTracked = !layoutForm.MapLayoutControl.RefreshAtTracked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutIsRefreshAtTracked);
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool result = false;
            // Enablement depends only on a current layout existing; nothing about the layout's
            // state is checked.
            if (_PluginLayoutView.CurrentFormLayout != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 动态刷新的选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // If there is no current layout, the dereference throws, the empty catch runs, and
                // the result stays Unchecked.
                if (formLayout.MapLayoutControl.RefreshAtTracked == true)
                {
                    result = CheckState.Checked;
                }
            }
            catch
            {
            }
            return result;
        }
    }
}
