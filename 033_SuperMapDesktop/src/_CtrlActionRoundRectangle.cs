/*
 * Round-rectangle tool that uses the DrawGeoMapRoundRectangle action with Default tracking through
 * the base Run; usage is recorded under ToolsMeasureBox.
 */
using SuperMap.Layout;
using SuperMap.UI;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRoundRectangle : _CtrlActionLayoutDraw
    {
        /// <summary>
        /// Both constructors set m_funID for the base Run's usage record and error output.
        /// </summary>
        public _CtrlActionRoundRectangle()
        {
            this.m_funID = FunctionID.ToolsMeasureBox;
        }

        public _CtrlActionRoundRectangle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.ToolsMeasureBox;
        }

        internal override SuperMap.UI.Action LayoutControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawGeoMapRoundRectangle;
            }
        }

        /// <summary>
        /// Requires Default tracking as well as the action. It therefore stays unchecked while the
        /// map round-rectangle tool holds the same action in TrackMode Element, and that tool stays
        /// unchecked while this one is active.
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
