/*
 * Circle tool for the layout: the base class toggles the control to DrawGeoCircle, and usage is
 * recorded under ToolsMeasureCircle.
 */
using SuperMap.Layout;
using SuperMap.UI;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionCircle : _CtrlActionLayoutDraw
    {
        /// <summary>
        /// Both constructors set m_funID, which the base Run passes to FunctionRun and to the error
        /// output.
        /// </summary>
        public _CtrlActionCircle()
        {
            this.m_funID = FunctionID.ToolsMeasureCircle;
        }

        public _CtrlActionCircle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.ToolsMeasureCircle;
        }

        internal override SuperMap.UI.Action LayoutControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawGeoCircle;
            }
        }

        /// <summary>
        /// Stricter than the base Check: it shows checked only when the circle action is current
        /// and TrackMode is Default, so the same action under Element or Track reads as unchecked.
        /// </summary>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    if (ifrmLay.MapLayoutControl.LayoutAction == LayoutControlAction && ifrmLay.MapLayoutControl.TrackMode == TrackMode.Default)
                    {
                        state = CheckState.Checked;
                    }
                }
            }
            catch
            {
            }
            return state;
        }
    }
}
