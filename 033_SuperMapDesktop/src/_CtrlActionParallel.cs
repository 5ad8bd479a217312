/*
 * Layout tool for the DrawMeasureLineParallel action, recorded under ToolsMeasureLineParallel and
 * toggled by the base Run.
 */
using System;
using SuperMap.Layout;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionParallel : _CtrlActionLayoutDraw
    {
        /// <summary>
        /// Both constructors assign m_funID, which the base Run uses for its usage record and error
        /// output.
        /// </summary>
        public _CtrlActionParallel()
        {
            this.m_funID = FunctionID.ToolsMeasureLineParallel;
        }

        public _CtrlActionParallel(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.ToolsMeasureLineParallel;
        }

        internal override SuperMap.UI.Action LayoutControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawMeasureLineParallel;
            }
        }

        /// <summary>
        /// Checked only when this action is current and TrackMode is Default; the same action under
        /// another TrackMode reads as unchecked.
        /// </summary>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                IFormLayout ifrmLayout = Application.ActiveForm as IFormLayout;
                if (ifrmLayout != null)
                {
                    if (ifrmLayout.MapLayoutControl.LayoutAction == LayoutControlAction && ifrmLayout.MapLayoutControl.TrackMode == TrackMode.Default)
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
