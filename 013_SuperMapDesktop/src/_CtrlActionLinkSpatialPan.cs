/*
 * A menu action that puts the active spatial event link window into pan mode and reports a checked
 * state while that mode is current. Run and Check each look up Application.ActiveForm as
 * _FormEventLinkSpatial on every call, so they act on whichever form is active at that moment.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间事件关联窗口平移。
    /// （系统菜单/平移）
    /// </summary>
    internal class _CtrlActionLinkSpatialPan : CtrlAction
    {
        public _CtrlActionLinkSpatialPan()
        {
        }

        public _CtrlActionLinkSpatialPan(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 空间事件关联窗口平移
        /// </summary>
        public override void Run()
        {
            try
            {
                //设置当前主窗体的控制动作
                _FormEventLinkSpatial eventLinkSpatial = Application.ActiveForm as _FormEventLinkSpatial;
                // If the active form is not a _FormEventLinkSpatial, the as-cast yields null and
                // this line throws; the catch logs the stack trace instead of letting it
                // propagate.
                eventLinkSpatial.CurrentAction = Action.Pan;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 空间事件关联窗口平移
        /// </summary>
        /// <returns>可用则返回true，否则返回false。</returns>
        public override bool Enable()
        {
            // Enabled unconditionally, whichever form is active.
            return true;
        }

        /// <summary>
        /// 空间事件关联窗口平移
        /// </summary>
        /// <returns>返回使能操作标记。</returns>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                //判断当前主窗体的控制动作
                _FormEventLinkSpatial eventLink = Application.ActiveForm as _FormEventLinkSpatial;
                // Any failure, including a null form from the cast, is caught silently and leaves
                // the state Unchecked.
                if (eventLink.CurrentAction == Action.Pan)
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
