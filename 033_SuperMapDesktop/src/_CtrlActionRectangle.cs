/*
 * Provides the rectangle drawing command for layout forms via _CtrlActionLayoutDraw, with
 * Action.CreateRectangle and FunctionID.DrawRectangle. The map-rectangle command uses the same
 * action in TrackingRectangle mode. This Check requires Edit, so each button tracks its own state.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionRectangle : _CtrlActionLayoutDraw
    {
        public _CtrlActionRectangle()
        {
            // Both constructors assign the id, keeping the two creation paths equal.
            this.m_funID = FunctionID.DrawRectangle;
        }
        public _CtrlActionRectangle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.DrawRectangle;
        }
        internal override Action LayoutControlAction
        {
            get { return Action.CreateRectangle; }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Edit mode is required here, so CreateRectangle under TrackingRectangle does not
                // press this button.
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
