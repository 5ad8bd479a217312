/*
 * Layout tool for the DrawRegionPolygon action, recorded under ToolsMeasureRegionPolygon and
 * switched on and off by the base Run.
 */
using System;
using SuperMap.UI;
using SuperMap.Layout;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRegionPolygon : _CtrlActionLayoutDraw
    {
        /// <summary>
        /// Both constructors set m_funID, which the base Run uses for usage records and error
        /// output.
        /// </summary>
        public _CtrlActionRegionPolygon()
        {
            this.m_funID = FunctionID.ToolsMeasureRegionPolygon;
        }

        public _CtrlActionRegionPolygon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.ToolsMeasureRegionPolygon;
        }

        internal override SuperMap.UI.Action LayoutControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawRegionPolygon;
            }
        }

        /// <summary>
        /// Checked only while this action is current and TrackMode is Default; the same action
        /// under another TrackMode shows unchecked.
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
