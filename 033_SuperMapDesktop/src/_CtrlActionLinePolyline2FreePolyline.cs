/*
 * Provides the command that edits a polyline into a freehand polyline in layout forms. It uses
 * _CtrlActionLayoutDraw and supplies Action.EditPolylineToFreePolyline as the layout action. Check
 * presses the button while the control is in that action with TrackMode Edit.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionLinePolyline2FreePolyline : _CtrlActionLayoutDraw
    {
        public _CtrlActionLinePolyline2FreePolyline()
        {
        }
        public _CtrlActionLinePolyline2FreePolyline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        internal override Action LayoutControlAction
        {
            get { return Action.EditPolylineToFreePolyline; }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // The action must equal EditPolylineToFreePolyline and the mode must be Edit.
                // Otherwise, or on an exception, Unchecked is kept.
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
