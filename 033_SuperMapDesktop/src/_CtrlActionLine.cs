/*
 * Provides the straight-line drawing command for layout forms. Most of the work is inherited from
 * _CtrlActionLayoutDraw. This class fills in Action.CreateLine and FunctionID.DrawLine. Check
 * marks the button while the control is in that action with TrackMode Edit.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionLine : _CtrlActionLayoutDraw
    {
        public _CtrlActionLine()
        {
            // The id is set in both constructors so either creation path yields the same m_funID.
            this.m_funID = FunctionID.DrawLine;
        }
        public _CtrlActionLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.DrawLine;
        }
        internal override Action LayoutControlAction
        {
            get { return Action.CreateLine; }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Requires a layout form, the CreateLine action and Edit mode together. Any miss
                // or exception leaves Unchecked.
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
