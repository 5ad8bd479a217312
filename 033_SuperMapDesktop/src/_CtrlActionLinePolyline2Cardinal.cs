/*
 * Provides the command that edits a polyline into a cardinal curve in layout forms. It builds on
 * _CtrlActionLayoutDraw and supplies Action.EditPolylineToCardinal as its layout action. Check
 * marks the button pressed while the layout control is in that action and in Edit mode.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionLinePolyline2Cardinal : _CtrlActionLayoutDraw
    {
        public _CtrlActionLinePolyline2Cardinal()
        {
        }
        public _CtrlActionLinePolyline2Cardinal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        internal override Action LayoutControlAction
        {
            get { return Action.EditPolylineToCardinal; }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Checked only when LayoutAction equals EditPolylineToCardinal and TrackMode is
                // Edit. A null form or any exception returns Unchecked.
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
