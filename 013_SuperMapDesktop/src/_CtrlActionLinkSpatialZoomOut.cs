/*
 * Toolbar action that switches the active event-link spatial window's map action to zoom out and
 * shows the button as checked while that action is current.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 事件关联空间查询窗口中执行缩小的 Action
    /// </summary>
    internal class _CtrlActionLinkSpatialZoomOut : CtrlAction
    {
        public _CtrlActionLinkSpatialZoomOut()
        {

        }

        public _CtrlActionLinkSpatialZoomOut(IBaseItem caller, IForm formClass)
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
                _FormEventLinkSpatial activeForm = (_FormEventLinkSpatial)Application.ActiveForm;
                // Replaces whatever action was current, so the button of the previous action
                // reports unchecked on its next Check.
                activeForm.CurrentAction = SuperMap.UI.Action.ZoomOut;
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
            // Always enabled; a wrong active form only surfaces when Run fails its cast.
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
                _FormEventLinkSpatial activeForm = (_FormEventLinkSpatial)Application.ActiveForm;
                // The check follows the form's state, so choosing another map action unchecks this
                // button.
                if (activeForm.CurrentAction == SuperMap.UI.Action.ZoomOut)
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
