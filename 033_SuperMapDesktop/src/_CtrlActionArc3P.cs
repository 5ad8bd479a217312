/*
 * Provides the three-point arc drawing command for layout forms. The shared drawing behaviour
 * comes from _CtrlActionLayoutDraw. This class supplies Action.CreateArc3P and
 * FunctionID.DrawArc3P. Its Check shows the button pressed while the layout control is in that
 * action.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionArc3P:_CtrlActionLayoutDraw
    {
        public _CtrlActionArc3P()
        {
            // Both constructors set m_funID, so the id is the same whichever way the command is
            // created.
            this.m_funID = FunctionID.DrawArc3P;
        }
        public _CtrlActionArc3P(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.DrawArc3P;
        }
        internal override Action LayoutControlAction
        {
            get { return Action.CreateArc3P; }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Checked only when the control's LayoutAction is CreateArc3P and TrackMode is
                // Edit. A null form or any exception gives Unchecked.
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
