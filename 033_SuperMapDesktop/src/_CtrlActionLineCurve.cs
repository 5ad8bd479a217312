/*
 * Provides the curve drawing command for layout forms on top of _CtrlActionLayoutDraw. The class
 * supplies Action.CreateLineCurve as its layout action and FunctionID.DrawLineCurve as m_funID.
 * Check reports the button pressed when the layout control is running that action in Edit mode.
 */
using System;
using SuperMap.UI;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    class _CtrlActionLineCurve : _CtrlActionLayoutDraw
    {
        public _CtrlActionLineCurve()
        {
            // Both constructors assign the same id, so the two creation paths stay consistent.
            this.m_funID = FunctionID.DrawLineCurve;
        }
        public _CtrlActionLineCurve(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.DrawLineCurve;
        }
        internal override Action LayoutControlAction
        {
            get { return Action.CreateLineCurve; }
        }
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Checked needs the CreateLineCurve action and TrackMode Edit at once. A null form
                // or a thrown exception keeps Unchecked.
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
