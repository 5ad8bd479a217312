/*
 * Provides the B-spline drawing command for layout forms on top of _CtrlActionLayoutDraw. The
 * subclass contributes Action.CreateBSpline as its layout action and FunctionID.DrawBSpline as its
 * id. Check reports the button as pressed while the layout control uses that action in Edit mode.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionBSpline : _CtrlActionLayoutDraw
    {
        public _CtrlActionBSpline()
        {
            // Each constructor assigns the id, so the parameterless and the caller/form forms
            // behave alike.
            this.m_funID = FunctionID.DrawBSpline;
        }
        public _CtrlActionBSpline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.DrawBSpline;
        }
        internal override Action LayoutControlAction
        {
            get { return Action.CreateBSpline; }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Both tests must hold: the action equals CreateBSpline and TrackMode is Edit.
                // Otherwise the state stays Unchecked, and exceptions are swallowed.
                if (formLayout != null &&
                    formLayout.MapLayoutControl.LayoutAction == LayoutControlAction &&
                    formLayout.MapLayoutControl.TrackMode == TrackMode.Edit)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch (Exception ex)
            {
            }
            return checkState;
        }
    }
}
