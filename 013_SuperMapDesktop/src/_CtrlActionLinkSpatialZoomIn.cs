/*
 * The zoom-in counterpart of the pan action: Run sets the active spatial event link window's
 * current action to ZoomIn, and Check reports Checked only while that action is current.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间事件关联窗口放大。
    /// （系统菜单/放大）
    /// </summary>
    internal class _CtrlActionLinkSpatialZoomIn : CtrlAction
    {
        public _CtrlActionLinkSpatialZoomIn()
        {
        }

        public _CtrlActionLinkSpatialZoomIn(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        //空间事件关联窗口放大
        public override void Run()
        {
            try
            {
                //设置当前主窗体的控制动作
                _FormEventLinkSpatial eventLinkSpatial = Application.ActiveForm as _FormEventLinkSpatial;
                // When the active form does not match, the cast gives null, so this assignment
                // throws and the exception's stack trace goes to the output.
                eventLinkSpatial.CurrentAction = Action.ZoomIn;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //空间事件关联窗口放大
        public override bool Enable()
        {
            // No condition is tested; the command stays enabled even when no matching window is
            // active.
            return true;
        }

        //空间事件关联窗口放大
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                //判断当前主窗体的控制动作
                _FormEventLinkSpatial eventLink = Application.ActiveForm as _FormEventLinkSpatial;
                // This comparison alone decides the check mark; errors fall through to the
                // Unchecked default.
                if (eventLink.CurrentAction == Action.ZoomIn)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }
            return state;
        }
    }
}
