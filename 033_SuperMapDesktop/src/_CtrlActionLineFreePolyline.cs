/*
 * Provides the freehand polyline drawing command for layout forms. It relies on
 * _CtrlActionLayoutDraw and supplies Action.CreateFreePolyline plus FunctionID.DrawFreePolyline.
 * Its Check override shows the button pressed while the layout control is in that action with
 * TrackMode Edit.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionLineFreePolyline:_CtrlActionLayoutDraw
    {
        public _CtrlActionLineFreePolyline()
        {
            // Set in each constructor, so the id does not depend on which constructor is used.
            this.m_funID = FunctionID.DrawFreePolyline;
        }
        public _CtrlActionLineFreePolyline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.DrawFreePolyline;
        }
        internal override Action LayoutControlAction
        {
            get { return Action.CreateFreePolyline; }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // All three tests must pass: a layout form, the CreateFreePolyline action and Edit
                // mode. Exceptions are swallowed and give Unchecked.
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
