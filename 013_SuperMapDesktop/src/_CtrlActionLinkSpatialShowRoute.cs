/*
 * Toolbar action that turns route display on or off in the active event-link spatial window and
 * shows the button as checked while routes are shown.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 事件关联空间查询窗口中设置路由显示的 Action
    /// </summary>
    internal class _CtrlActionLinkSpatialShowRoute : CtrlAction
    {
        public _CtrlActionLinkSpatialShowRoute()
        {

        }

        public _CtrlActionLinkSpatialShowRoute(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 事件动作需要执行的代码
        /// </summary>
        public override void Run()
        {
            try
            {
                // The active form must be a _FormEventLinkSpatial; otherwise the cast throws and
                // the stack trace is written to the output window.
                _FormEventLinkSpatial activeForm = (_FormEventLinkSpatial)Application.ActiveForm;
                activeForm.ShowRoute = !activeForm.ShowRoute;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
        }

        /// <summary>
        /// 命令处于激活状态的判断代码
        /// </summary>
        public override bool Enable()
        {
            // The command is never disabled, whatever form is active.
            return true;
        }

        /// <summary>
        /// 命令处于选择状态的判断代码 
        /// </summary>
        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;
            try
            {
                // If the active form is another type, the cast throws, the exception is swallowed
                // and the button stays unchecked.
                _FormEventLinkSpatial activeForm = (_FormEventLinkSpatial)Application.ActiveForm;
                //判断路由是否显示
                if (activeForm.ShowRoute)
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
